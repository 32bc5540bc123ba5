/*
 * Base contract that both the position-details and trade-order summary interfaces extend:
 * formatted quantity, price and current price, titles, direction, a set of visibility flags for
 * optional sections and separators, created-at info, margin and profit-and-loss values. Three
 * methods push a new market price, margin or profit-and-loss amount into the summary.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.Portfolio;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;


public interface ITransactionSummaryPOBase : IPOBase
{
    OrderInfoOrigin OrderInfoOrigin { get; }

    IFormattedDecimal Quantity { get; }

    IFormattedDecimal Price { get; }

    string MarketName { get; }

    FormattedText FormattedTitle { get; }

    string MarginTitle { get; }

    Direction OrderDirection { get; }

    bool IsCurrentPriceVisible { get; }

    bool IsMarginVisible { get; }

    bool IsPnLVisible { get; }

    bool IsTransactionDetailsVisible { get; }

    bool IsCurrentSeparatorVisible { get; }

    bool IsMarginSeparatorVisible { get; }

    /// <summary>
    /// The only settable member here, so a caller can switch compact layout after construction.
    /// </summary>
    bool IsInCompactMode { get; set; }

    string DisplayOrderId { get; }

    bool ShowCreatedAtInfo { get;  }

    string TradeCreatedLocalDate { get; }

    bool IsKnockout { get; }

    FormattedText CurrentPriceFormatted { get; }

    string FormattedMarginValue { get; }

    /// <summary>
    /// Raw decimal figure, kept next to the signed, formatted string below.
    /// </summary>
    decimal ProfitAndLossValue { get; }

    string FormattedProfitAndLossWithSign { get; }

    void UpdateMarketPrice(FenvaRex.Domain.Values.MarketPrice marketPrice);

    void UpdateMargin(FenvaRex.Domain.Models.Money margin);

    void UpdatePnL(FenvaRex.Domain.Models.Money pnl);
}
