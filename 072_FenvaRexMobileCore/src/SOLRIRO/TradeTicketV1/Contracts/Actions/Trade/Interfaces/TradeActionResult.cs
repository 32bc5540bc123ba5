/*
 * Three static factories wrap a private constructor, so every result is one of three fixed flag
 * combinations that callers read through get-only properties.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;

namespace SOLRIRO.TradeTicketV1.Contracts.Actions.Trade.Interfaces;

public record TradeActionResult
{
    private readonly bool _isSuccess;
    private readonly bool _requiresApproval;
    private readonly decimal? _price;
    private readonly ITradeErrorPO _reason;//Fail Reason

    /// <summary>
    /// Unset arguments default to no approval, no reason and no price, so each factory passes only
    /// what its case needs.
    /// </summary>
    private TradeActionResult(
        bool isSuccess,
        bool requiresClientApproval = false,
        ITradeErrorPO reason = null,
        decimal? price = null)
    {
        _isSuccess = isSuccess;
        _reason = reason;
        _requiresApproval = requiresClientApproval;
        _price = price;
    }

    public bool IsSuccess => _isSuccess;

    public bool RequiresClientApproval => _requiresApproval;

    public decimal? Price => _price;

    public ITradeErrorPO Reason => _reason;

    public static TradeActionResult Failed(ITradeErrorPO reason = null)
    {
        return new TradeActionResult(isSuccess: false, reason: reason);
    }

    /// <summary>
    /// Price may still be null here.
    /// </summary>
    public static TradeActionResult Success(decimal? price)
    {
        return new TradeActionResult(isSuccess: true, price: price);
    }

    public static TradeActionResult AwaitingClientApproval()
    {
        // IsSuccess is false and Reason null, so check RequiresClientApproval before treating this
        // as a failure.
        return new TradeActionResult(isSuccess: false, requiresClientApproval: true);
    }
}
