/*
 * Presents one open position in a list and keeps it live. Subscribe joins a market-price stream
 * for the position's market and a profit-and-loss stream for the position into one disposable.
 * Their handlers refresh the current price text, the market status and the P&L text. Unsubscribe
 * disposes that combined subscription. UpdateItem swaps in another item's position and market,
 * unsubscribing first and resubscribing afterwards when it had been subscribed, so the streams
 * follow the new position. Visibility flags and the short limit and stop texts are derived on read
 * from the market, the user roles and keys set by the caller.
 */
using System;
using System.Reactive.Disposables;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;
using SOLRIRO.Portfolio.Contracts.Observers;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.Services;
using IPosition = FenvaRex.Domain.Models.Interfaces.IPosition;

namespace SOLRIRO.Portfolio.Application.PresentationObjects;

public class PositionPO : TransactionPOBase, IPositionPO
{
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly IPnLObserver _pnLObserver;
    private readonly string _fnzPortalLink;
    /// <summary>
    /// Both text keys stay null until the Set...Key methods are called; LimitShortText and
    /// StopShortText look them up again on each read.
    /// </summary>
    private string _limitShortTextKey;
    private string _stopShortTextKey;
    /// <summary>
    /// Holds both stream subscriptions together so one Dispose ends them; Unsubscribe does not
    /// reset it to null.
    /// </summary>
    private IDisposable _lsSubscriptions;

    #region Constructor

    public PositionPO(
        IPosition position,
        IFormattedTextFactory formattedTextFactory,
        IUserRoles userRoles,
        IMarketPriceObserver marketPriceObserver,
        IPnLObserver pnLObserver,
        string fnzPortalLink = null)
        : base(position, formattedTextFactory, userRoles)
    {
        Position = position;
        MarketName = Position.GetMarketName();
        OpenPrice = Position.OpenPrice;
        Quantity = Position.Quantity;
        // DMA markets show the position's OrderReference; all others show the numeric OrderId as
        // text.
        DisplayOrderId = Position.Market.IsDMA ? Position.OrderReference : OrderId.ToString();
        // Starts in the Initial state with the localized "Waiting" text and no amount until the
        // first P&L value arrives through OnPnLChanged.
        ProfitAndLoss = ProfitAndLossFormattedText.Create(null, LabelStyle.LightGray_15pt_Regular, LabelStyle.White_15pt_Regular, ProfitAndLossState.Initial,
            LocalizationProvider["PnL"], LocalizationProvider["Waiting"]);
        _marketPriceObserver = marketPriceObserver;
        _pnLObserver = pnLObserver;
        _fnzPortalLink = fnzPortalLink;
    }

    #endregion

    #region IsVisible

    /// <summary>
    /// True only when the market has a corporate action id and a non-empty portal link was passed
    /// to the constructor.
    /// </summary>
    public bool HasCorporateAction => Market.CorporateActionId.HasValue && !string.IsNullOrEmpty(_fnzPortalLink);
   

    #endregion

    #region Properties

    public IFormattedDecimal OpenPrice
    {
        get;
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => TransactionDetails); RaisePropertyChanged(() => OpenPrice); }
    }

    public ProfitAndLossFormattedText ProfitAndLoss
    {
        get;
        // Init-only, so later P&L values mutate this same object in OnPnLChanged instead of
        // replacing it.
        init { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => ProfitAndLoss); }
    }


    /// <summary>
    /// Hidden for DMA, crypto and option markets and for cash-equity users; all four conditions
    /// must be false for it to show.
    /// </summary>
    public bool IsTakeProfitAndStopLossVisible => !Market.IsDMA && !Market.IsCryptoMarket() && !Market.IsOptionMarket() && !UserRoles.IsCashEquityUser;

    /// <summary>
    /// Rebuilt on each read from Quantity and OpenPrice, which is why the OpenPrice setter notifies
    /// this property.
    /// </summary>
    public override ITransactionDetails TransactionDetails => CreateTransactionDetails(Quantity, OpenPrice, null);

    public IPosition Position
    {
        get;
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => Position); }
    }

    public bool IsLastPosition
    {
        get;
        set { if (field == value) { return; } field = value; RaisePropertyChanged(() => IsLastPosition); }
    }

    public bool IsSinglePosition
    {
        get;
        set { if (field == value) { return; } field = value; RaisePropertyChanged(() => IsSinglePosition); }
    }

    public IMvxCommand<IPositionBase> OpenClosePositionCommand
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => OpenClosePositionCommand); }
    }

    public IMvxAsyncCommand<IPositionBase> QuickClosePositionCommand
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => QuickClosePositionCommand); }
    }

    public IMvxCommand<IPositionPO> EditPositionCommand
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => EditPositionCommand); }
    }

    public IMvxCommand<IMarket> OpenMoreMenuCommand
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => OpenMoreMenuCommand); }
    }

    public IMvxCommand SwipeStartedCommand
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => SwipeStartedCommand); }
    }
    
    /// <summary>
    /// Setting the key through SetLimitShortTextKey raises no notification, so bound text changes
    /// only on a later refresh, such as the one at the end of UpdateItem.
    /// </summary>
    public override string LimitShortText => LocalizationProvider[_limitShortTextKey];

    public override string StopShortText => LocalizationProvider[_stopShortTextKey];

    #endregion

    #region IPOBase

    public override void Subscribe()
    {
        // Without a position there is no P&L source to observe, so both Subscribe and Unsubscribe
        // do nothing.
        if (Position == null)
        {
            return;
        }

        // The Subscribed flag stops repeated calls from opening a second pair of subscriptions.
        if (!Subscribed)
        {
            _lsSubscriptions =
                new CompositeDisposable
                {
                    _marketPriceObserver.GetMarketPriceObservable(Market.Id).Subscribe(OnMarketPriceChanged),
                    _pnLObserver.GetPnLObservable(Position).Subscribe(OnPnLChanged)
                };

            Subscribed = true;
        }
    }

    public override void Unsubscribe()
    {
        if (Position == null)
        {
            return;
        }

        // Disposing the CompositeDisposable ends both streams; disposing it again on a repeated
        // Unsubscribe has no further effect.
        _lsSubscriptions?.Dispose();

        Subscribed = false;
    }

    #endregion

    #region Public Methods

    public void SetLimitShortTextKey(string key)
    {
        _limitShortTextKey = key;
    }

    public void SetStopShortTextKey(string key)
    {
        _stopShortTextKey = key;
    }

    public override void UpdateItem(ITransactionPO newItem, bool tryResubscribe = true)
    {
        if (newItem is not IPositionPO positionPO)
        {
            return;
        }

        // Captured before Unsubscribe clears the flag; it decides below whether to resubscribe.
        var wasSubscribed = Subscribed;

        // The streams are keyed by Market.Id and Position, so they are torn down before these are
        // replaced and reopened afterwards on the new ones.
        Unsubscribe();

        Position = positionPO.Position;
        Market = positionPO.Position.Market;
        OpenPrice = positionPO.OpenPrice;
        IsLastPosition = positionPO.IsLastPosition;
        IsSinglePosition = positionPO.IsSinglePosition;
        CreatedAt = positionPO.CreatedAt;

        base.UpdateItem(positionPO);

        // Resubscribes only if the item was live before and the caller allows it; with two bools,
        // & gives the same result as &&.
        if (wasSubscribed & tryResubscribe)
        {
            Subscribe();
        }

        // Refreshes every binding, including derived values such as LimitShortText, StopShortText
        // and IsTakeProfitAndStopLossVisible that no setter above notifies.
        this.RaiseAllPropertiesChanged();
    }

    #endregion

    #region Private Methods

    private void OnMarketPriceChanged(MarketPrice marketPrice)
    {
        // The market is updated first, then MarketStatusSummary, because the current price text
        // below is formatted with the new status summary.
        Market.UpdateMarketPrice(marketPrice);

        MarketStatusSummary = marketPrice.MarketStatusSummary;

        CurrentPriceFormatted = Position.GetCurrentPrice(marketPrice)
            .GetFormattedTextWithSuperscript(LabelStyle.LightGreen_15pt_Bold, marketStatusSummary: MarketStatusSummary);
    }

    private void OnPnLChanged(Money pnl)
    {
        ProfitAndLoss.UpdateProfitAndLoss(pnl, LocalizationProvider["PnL"]);
        // The ProfitAndLoss object itself is unchanged, so the change is announced by name for
        // bindings to re-read it.
        RaisePropertyChanged("ProfitAndLoss");
    }

    #endregion

    /// <summary>
    /// Explicit implementation that exposes the inherited FormattedTextMarketName as IPositionPO's
    /// member.
    /// </summary>
    FormattedText IPositionPO.FormattedTextMarketName => FormattedTextMarketName;
}
