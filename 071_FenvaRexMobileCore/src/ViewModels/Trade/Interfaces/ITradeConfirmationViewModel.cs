/*
 * Declares the prepare parameters for a trade confirmation, a contract that carries only an order
 * id, and the trade confirmation view model, which adds an auto-rollover flag.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

/// <summary>
/// T is covariant, so parameters built for a more derived result type can be used where a less
/// derived one is expected. T must implement ITransactionResultBase, which is why the summary
/// factory's use with IPosition requires IPosition to implement it.
/// </summary>
public interface ITradeConfirmationPrepareParams<out T> :
    IMarketHolder where
    T : ITransactionResultBase
{
    T TransactionResult { get; }
    bool FromAdvancedTicked { get; }
    ITradeOrder TradeOrderResponse { get; }
    decimal? OriginalQuantity { get; }
    FenvaRex.Domain.Enums.Direction OriginalDirection { get; }
    IFormattedDecimal NettedEntryPrice { get; }
}

public interface IBasicOrderInfo
{
    int OrderId { get; }
}

public interface ITradeConfirmationViewModel : 
    ITransactionConfirmationViewModel, 
    FenvaRex.Mobile.Core.ViewModels.Trade.Base.IConfirmationViewModelBase
{
    bool IsAutoRolloverSelected { get; }
}
