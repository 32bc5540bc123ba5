/*
 * Holds the state shared by transaction summary rows: origin, visibility flags, and live current
 * price, margin and profit-and-loss values. Subclasses supply the data-dependent members and the
 * price lookups. Callers push updates through UpdateMarketPrice, UpdateMargin and UpdatePnL. Each
 * private setter raises change notifications only when the value actually changes, and also for
 * the computed properties that depend on it.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.Portfolio;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio;

public abstract class TransactionSummaryPOBase : POBase, ITransactionSummaryPOBase
{
    /// <summary>
    /// Supplied only through the second constructor; used by Price for closed-trade origins.
    /// </summary>
    private readonly IFormattedDecimal _fullyOrPartialCloseEntryPrice;
    private readonly bool _forceHideMargin;
    private readonly bool _forceHideTransactionDetails;
    private bool _isInCompactMode;
    private FormattedText _currentPriceFormatted;
    private string _formattedMarginValue;
    private Money _profitAndLoss;

    public abstract IFormattedDecimal Quantity { get; }
    public abstract string MarketName { get; }
    public abstract FormattedText FormattedTitle { get; }
    public abstract Direction OrderDirection { get; }
    public abstract string DisplayOrderId { get; }
    public abstract string TradeCreatedLocalDate { get; }
    public abstract bool IsKnockout { get; }
    public abstract bool IsCurrentPriceVisible { get; }

    protected abstract FormattedText GetCurrentPriceFormatted(MarketPrice marketPrice);
    protected abstract bool TryGetPrice(out IFormattedDecimal price);

    protected TransactionSummaryPOBase(OrderInfoOrigin orderInfoOrigin, bool showCreatedAtInfo = false)
    {
        OrderInfoOrigin = orderInfoOrigin;
        ShowCreatedAtInfo = showCreatedAtInfo;
    }

    protected TransactionSummaryPOBase(OrderInfoOrigin orderInfoOrigin,
        IFormattedDecimal fullyOrPartialCloseEntryPrice,
        bool showCreatedAtInfo = false)
    {
        _fullyOrPartialCloseEntryPrice = fullyOrPartialCloseEntryPrice;
        OrderInfoOrigin = orderInfoOrigin;
        ShowCreatedAtInfo = showCreatedAtInfo;
    }

    public OrderInfoOrigin OrderInfoOrigin { get; }

    public bool ShowCreatedAtInfo { get; }
    
    /// <summary>
    /// Settable only at initialization and readable only inside the class. Changing it re-notifies
    /// every visibility property derived from it.
    /// </summary>
    public bool ForceHideMargin
    {
        private get => _forceHideMargin;
        init
        {
            if (_forceHideMargin == value)
            {
                return;
            }

            _forceHideMargin = value;
            RaisePropertyChanged(() => IsMarginVisible);
            RaisePropertyChanged(() => IsCurrentSeparatorVisible);
            RaisePropertyChanged(() => IsMarginSeparatorVisible);
            RaisePropertyChanged(() => ForceHideMargin);
        }
    }

    public bool ForceHideTransactionDetails
    {
        private get => _forceHideTransactionDetails;
        init
        {
            if (_forceHideTransactionDetails == value)
            {
                return;
            }

            _forceHideTransactionDetails = value;
            RaisePropertyChanged(() => IsTransactionDetailsVisible);
            RaisePropertyChanged(() => ForceHideTransactionDetails);
        }
    }

    /// <summary>
    /// For fully or partially closed trades and closed DMA trades, the entry price passed at
    /// construction is shown. Otherwise the subclass's TryGetPrice is used, and failing that an
    /// empty formatted decimal.
    /// </summary>
    public IFormattedDecimal Price
    {
        get
        {
            if (OrderInfoOrigin.IsOneOf(OrderInfoOrigin.TradeFullyClosed, OrderInfoOrigin.TradePartiallyClosed, OrderInfoOrigin.DMATradeClosed))
            {
                return _fullyOrPartialCloseEntryPrice;
            }

            if (TryGetPrice(out var price))
            {
                return price;
            }

            return FormattedDecimalFactory.EmptyDecimal;
        }
    }

    /// <summary>
    /// Knockout markets label this amount as an option fee instead of margin.
    /// </summary>
    public string MarginTitle => IsKnockout ? LocalizationProvider["OptionFee"] : LocalizationProvider["Margin"];

    /// <summary>
    /// Margin appears only for new trades and position details, and can be suppressed with
    /// ForceHideMargin.
    /// </summary>
    public bool IsMarginVisible =>
        !ForceHideMargin && OrderInfoOrigin.IsOneOf(
            OrderInfoOrigin.NewTrade, OrderInfoOrigin.PositionDetails);

    public bool IsPnLVisible =>
        OrderInfoOrigin.IsOneOf(OrderInfoOrigin.PositionDetails, OrderInfoOrigin.PositionDetailsV2);

    public bool IsTransactionDetailsVisible => !ForceHideTransactionDetails;

    /// <summary>
    /// A separator follows the current price only when something comes after it. For example,
    /// current price visible, margin hidden and PnL visible gives true.
    /// </summary>
    public bool IsCurrentSeparatorVisible => IsCurrentPriceVisible && (IsMarginVisible || IsPnLVisible);
    /// <summary>
    /// A separator between margin and PnL is needed only when both are shown.
    /// </summary>
    public bool IsMarginSeparatorVisible => IsMarginVisible && IsPnLVisible;

    public bool IsInCompactMode
    {
        get => _isInCompactMode;
        set
        {
            if (_isInCompactMode == value)
            {
                return;
            }

            _isInCompactMode = value;
            RaisePropertyChanged(() => IsInCompactMode);
        }
    }

    public FormattedText CurrentPriceFormatted
    {
        get => _currentPriceFormatted;
        private set
        {
            // Equals skips the notification when the newly formatted price equals the old one,
            // avoiding redundant UI refreshes on each tick.
            if (Equals(_currentPriceFormatted, value))
            {
                return;
            }

            _currentPriceFormatted = value;
            RaisePropertyChanged(() => CurrentPriceFormatted);
        }
    }

    /// <summary>
    /// Virtual so subclasses can extend price handling; the formatting itself comes from
    /// GetCurrentPriceFormatted.
    /// </summary>
    public virtual void UpdateMarketPrice(MarketPrice marketPrice)
    {
        CurrentPriceFormatted = GetCurrentPriceFormatted(marketPrice);
    }

    public void UpdateMargin(Money margin)
    {
        // Only the currency-formatted text is kept, not the Money value.
        FormattedMarginValue = margin.FormattedWithCurrencySymbol;
    }

    public void UpdatePnL(Money pnl)
    {
        ProfitAndLoss = pnl;
    }

    public string FormattedMarginValue
    {
        get => _formattedMarginValue;
        private set
        {
            if (string.Equals(_formattedMarginValue, value))
            {
                return;
            }

            _formattedMarginValue = value;
            RaisePropertyChanged(() => FormattedMarginValue);
        }
    }

    /// <summary>
    /// Private store for the last pushed PnL; the public surface is the numeric value and signed
    /// text derived from it, which are re-notified here.
    /// </summary>
    private Money ProfitAndLoss
    {
        get => _profitAndLoss;
        set
        {
            if (_profitAndLoss == value)
            {
                return;
            }

            _profitAndLoss = value;
            RaisePropertyChanged(() => ProfitAndLossValue);
            RaisePropertyChanged(() => FormattedProfitAndLossWithSign);
            RaisePropertyChanged(() => ProfitAndLoss);
        }
    }

    public decimal ProfitAndLossValue => ProfitAndLoss.Value;

    /// <summary>
    /// Prefixes a sign for positive values, for example turning a formatted 12.50 into a
    /// plus-signed amount when the value is above zero.
    /// </summary>
    public string FormattedProfitAndLossWithSign => ProfitAndLoss.FormattedWithCurrencySymbol.AddSignForPositiveValue(ProfitAndLossValue);
}
