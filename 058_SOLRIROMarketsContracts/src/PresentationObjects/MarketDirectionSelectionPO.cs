/*
 * Backs a two-button buy/sell control that a view binds to. It holds the chosen direction, market
 * status, prices and spread text, and derives from them the disabled flags, label states, status
 * icon and visibility flags. New data arrives through Update: prices are set first, then market
 * status and spread. Each setter raises change notifications for every derived property that reads
 * its value. A tap flows through DirectionSelectedCommand into ChangeDirection, which may set
 * Direction and then runs the buy or sell command. Whether the constructor received a direction
 * decides, for the object's whole life, whether it works in selection mode.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Resources;
using FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common.Exceptions;
using static FenvaRex.Mobile.Core.PresentationObjects.Abstraction.AbstractionConstants;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public class MarketDirectionSelectionPO : POBase
{
    /// <summary>
    /// State codes handed to the formatted price texts. BuyLabelState and SellLabelState return one
    /// of these three values, and Unavailable takes priority over the other two.
    /// </summary>
    private const int LabelStateLive = 0;
    private const int LabelStateDead = 1;
    private const int LabelStateUnavailable = 2;

    private readonly IMvxAsyncCommand _buyButtonCommand;
    private readonly IMvxAsyncCommand _sellButtonCommand;
    /// <summary>
    /// Set from direction.HasValue in the constructor and never changed afterwards. When false, the
    /// Direction getter throws and DirectionAndSelection reports None.
    /// </summary>
    private readonly bool _directionSelectionMode;
    /// <summary>
    /// When true, UpdatePrices swaps the incoming buy and sell prices before routing them to the
    /// labels.
    /// </summary>
    protected bool _revertedPrices;

    private Direction? _direction;
    private IMvxCommand<Direction> _directionSelectedCommand;
    private MarketStatusSummary _marketStatus;
    /// <summary>
    /// Guard that makes ChangeDirection ignore taps while a previous buy or sell command is still
    /// running.
    /// </summary>
    private bool _isExecutingDirectionChange;
    /// <summary>
    /// Starts empty. In selection mode Contains is then false for every status, so both buttons
    /// report disabled until this list is assigned.
    /// </summary>
    private IEnumerable<MarketStatusSummary> _acceptedStatesForEnabledButtons;
    private IFormattedDecimal _buyPrice;
    private IFormattedDecimal _sellPrice;
    private readonly IEnumerable<MarketStatusSummary> _acceptedStatesForVisibleMarketStatus;
    private readonly IEnumerable<MarketStatusSummary> _acceptedStatesForVisibleButtonsDivider;
    private bool _isSpreadValueVisible;
    private bool _isReadOnly;
    private bool _forceSetFormattedPriceTextStyle;
    private FormattedText _sellLabelFormattedText;
    private FormattedText _buyLabelFormattedText;
    private string _spreadText;
    private bool _hideMarketStatus;
    private CiMarketDirectionSegmentedControlScheme _scheme;

    public event Action<Direction> DirectionChanged;

    /// <summary>
    /// Passing a null direction puts the control in no-selection mode. In that mode both buttons
    /// stay enabled and the Direction property must not be read or set.
    /// </summary>
    public MarketDirectionSelectionPO(CiMarketDirectionSegmentedControlScheme scheme, IMvxAsyncCommand buyButtonCommand,
        IMvxAsyncCommand sellButtonCommand, bool isSpreadVisible, Direction? direction, bool revertedPrices = false,
        bool isReadOnly = false)
    {
        _scheme = scheme;
        _buyButtonCommand = buyButtonCommand;
        _sellButtonCommand = sellButtonCommand;
        _isSpreadValueVisible = isSpreadVisible;
        _direction = direction;
        _directionSelectionMode = direction.HasValue;
        _revertedPrices = revertedPrices;
        _isReadOnly = isReadOnly;
        _acceptedStatesForEnabledButtons = Enumerable.Empty<MarketStatusSummary>();
        _acceptedStatesForVisibleMarketStatus = Enumerable.Empty<MarketStatusSummary>();
        _acceptedStatesForVisibleButtonsDivider = Enumerable.Empty<MarketStatusSummary>();
    }

    public IEnumerable<MarketStatusSummary> AcceptedStatesForEnabledButtons
    {
        private get => _acceptedStatesForEnabledButtons;
        set
        {
            if (Equals(_acceptedStatesForEnabledButtons, value))
            {
                return;
            }

            _acceptedStatesForEnabledButtons = value;
            RaisePropertyChanged(ViewPropertyNames.SellButtonDisabled);
            RaisePropertyChanged(ViewPropertyNames.SellLabelState);
            RaisePropertyChanged(ViewPropertyNames.ShouldShowIcon);
            RaisePropertyChanged(ViewPropertyNames.MarketIconName);
            RaisePropertyChanged(ViewPropertyNames.BuyButtonDisabled);
            RaisePropertyChanged(ViewPropertyNames.BuyLabelState);
            RaisePropertyChanged(ViewPropertyNames.AcceptedStatesForEnabledButtons);
            // Tells the view to reapply the price text style. Update clears this flag before each
            // new batch of data.
            ForceSetFormattedPriceTextStyle = true;
            UpdatePriceLabelsState();
        }
    }

    public IEnumerable<MarketStatusSummary> AcceptedStatesForVisibleMarketStatus
    {
        private get => _acceptedStatesForVisibleMarketStatus;
        // The init accessor allows assignment only in an object initializer. The notifications
        // still run then, which matters only if a view is already bound.
        init
        {
            if (Equals(_acceptedStatesForVisibleMarketStatus, value))
            {
                return;
            }

            _acceptedStatesForVisibleMarketStatus = value;
            RaisePropertyChanged(ViewPropertyNames.IsMarketStatusVisible);
            RaisePropertyChanged(ViewPropertyNames.IsSpreadAndStatusDisabled);
            RaisePropertyChanged(ViewPropertyNames.AcceptedStatesForVisibleMarketStatus);
        }
    }

    public IEnumerable<MarketStatusSummary> AcceptedStatesForVisibleButtonsDivider
    {
        private get => _acceptedStatesForVisibleButtonsDivider;
        init
        {
            if (Equals(_acceptedStatesForVisibleButtonsDivider, value))
            {
                return;
            }

            _acceptedStatesForVisibleButtonsDivider = value;
            RaisePropertyChanged(ViewPropertyNames.ButtonsDividerVisible);
            RaisePropertyChanged(ViewPropertyNames.AcceptedStatesForVisibleButtonsDivider);
        }
    }

    public MarketStatusSummary MarketStatus
    {
        get => _marketStatus;
        set
        {
            if (_marketStatus == value)
            {
                return;
            }

            _marketStatus = value;
            RaisePropertyChanged(ViewPropertyNames.MarketIconName);
            RaisePropertyChanged(ViewPropertyNames.SellButtonDisabled);
            RaisePropertyChanged(ViewPropertyNames.SellLabelState);
            RaisePropertyChanged(ViewPropertyNames.ShouldShowIcon);
            RaisePropertyChanged(ViewPropertyNames.BuyButtonDisabled);
            RaisePropertyChanged(ViewPropertyNames.BuyLabelState);
            RaisePropertyChanged(ViewPropertyNames.ButtonsDividerVisible);
            RaisePropertyChanged(ViewPropertyNames.IsMarketStatusVisible);
            RaisePropertyChanged(ViewPropertyNames.IsSpreadAndStatusDisabled);
            RaisePropertyChanged(ViewPropertyNames.MarketStatus);
            
            // Runs after MarketStatus changes because both label states depend on it, and the
            // existing formatted texts have to be restyled to match.
            UpdatePriceLabelsState();
        }
    }

    /// <summary>
    /// Returns null when the icon should not show, or when the status has no icon mapped.
    /// </summary>
    public string MarketIconName => ShouldShowIcon
        ? MarketStatus switch
        {
            MarketStatusSummary.PhoneOnly => "Phone_Call_Only",
            MarketStatusSummary.Suspended => "Suspended",
            MarketStatusSummary.Closed => "Locked",
            MarketStatusSummary.CloseOnly => "Market_Close_Only",
            MarketStatusSummary.LongOnly => "Market_Long_Only",
            MarketStatusSummary.ShortOnly => "Market_Short_Only",
            _ => null
        }
        : null;

    /// <summary>
    /// In no-selection mode _direction is null, so this is false. In selection mode Sell is
    /// disabled when the status is not accepted, or when the control is read-only with Buy chosen.
    /// Example: direction Buy, IsReadOnly true and status accepted gives Sell disabled and Buy
    /// enabled.
    /// </summary>
    public virtual bool SellButtonDisabled
    {
        get
        {
            var shouldDisabledWasButtonInReadonlyMode = !_directionSelectionMode ||
                                                        AcceptedStatesForEnabledButtons.Contains(MarketStatus);
            var shouldDisableBecauseOfReadOnlyMode =
                _direction is Direction.Buy && IsReadOnly;

            return !shouldDisabledWasButtonInReadonlyMode || shouldDisableBecauseOfReadOnlyMode;
        }
    }

    /// <summary>
    /// Mirror of SellButtonDisabled. Read-only mode locks out Buy when Sell is the chosen
    /// direction.
    /// </summary>
    public virtual bool BuyButtonDisabled
    {
        get
        {
            var shouldDisabledWasButtonInReadonlyMode = _directionSelectionMode &&
                                                        !AcceptedStatesForEnabledButtons.Contains(MarketStatus);

            var shouldDisableBecauseOfReadOnlyMode = _direction is Direction.Sell && IsReadOnly;

            return shouldDisabledWasButtonInReadonlyMode || shouldDisableBecauseOfReadOnlyMode;
        }
    }

    /// <summary>
    /// True only when both the spread and the market status are hidden.
    /// </summary>
    public bool IsSpreadAndStatusDisabled => !IsSpreadValueVisible && !IsMarketStatusVisible;
    public bool ButtonsDividerVisible => AcceptedStatesForVisibleButtonsDivider.Contains(MarketStatus);

    public bool IsSpreadValueVisible
    {
        get => _isSpreadValueVisible;
        set
        {
            if (_isSpreadValueVisible == value)
            {
                return;
            }

            _isSpreadValueVisible = value;
            RaisePropertyChanged(ViewPropertyNames.IsSpreadAndStatusDisabled);
            RaisePropertyChanged(ViewPropertyNames.IsSpreadValueVisible);
        }
    }

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set
        {
            if (_isReadOnly == value)
            {
                return;
            }

            _isReadOnly = value;
            RaisePropertyChanged(ViewPropertyNames.SellButtonDisabled);
            RaisePropertyChanged(ViewPropertyNames.SellLabelState);
            RaisePropertyChanged(ViewPropertyNames.ShouldShowIcon);
            RaisePropertyChanged(ViewPropertyNames.MarketIconName);
            RaisePropertyChanged(ViewPropertyNames.BuyButtonDisabled);
            RaisePropertyChanged(ViewPropertyNames.BuyLabelState);
            RaisePropertyChanged(ViewPropertyNames.DirectionSelectedCommand);
            RaisePropertyChanged(ViewPropertyNames.IsReadOnly);
        }
    }

    /// <summary>
    /// Created lazily on first access. It cannot execute while IsReadOnly is true, which is why the
    /// IsReadOnly setter raises a change for this command.
    /// </summary>
    public IMvxCommand<Direction> DirectionSelectedCommand
        => _directionSelectedCommand ?? (_directionSelectedCommand = new MvxAsyncCommand<Direction>(ChangeDirection,
            _ => !IsReadOnly));

    public bool ForceSetFormattedPriceTextStyle
    {
        get => _forceSetFormattedPriceTextStyle;
        set
        {
            if (_forceSetFormattedPriceTextStyle == value)
            {
                return;
            }

            _forceSetFormattedPriceTextStyle = value;
            RaisePropertyChanged(ViewPropertyNames.ForceSetFormattedPriceTextStyle);
        }
    }

    public Direction Direction
    {
        // Throws CiException when the control is not in selection mode. The setter's first
        // comparison calls this getter, so setting Direction in that mode throws before anything
        // is assigned.
        get => _directionSelectionMode
            ? _direction.Value
            : throw new CiException("Control works in no direction selected mode");
        set
        {
            if (Direction == value)
            {
                return;
            }

            _direction = value;
            // Subscribers are notified before the label states and their notifications are
            // updated.
            DirectionChanged?.Invoke(value);
            
            ForceSetFormattedPriceTextStyle = true;

            UpdatePriceLabelsState();
            RaisePropertyChanged(ViewPropertyNames.DirectionAndSelection);
            RaisePropertyChanged(ViewPropertyNames.BuyLabelState);
            RaisePropertyChanged(ViewPropertyNames.SellLabelState);
            RaisePropertyChanged(ViewPropertyNames.Direction);
        }
    }

    public bool HideMarketStatus
    {
        get => _hideMarketStatus;
        set
        {
            if (_hideMarketStatus == value)
            {
                return;
            }

            _hideMarketStatus = value;
            RaisePropertyChanged(ViewPropertyNames.ShouldShowIcon);
            RaisePropertyChanged(ViewPropertyNames.MarketIconName);
            RaisePropertyChanged(ViewPropertyNames.HideMarketStatus);
        }
    }

    public bool IsMarketStatusVisible => AcceptedStatesForVisibleMarketStatus.Contains(MarketStatus);

    /// <summary>
    /// Maps to None outside selection mode. This keeps the Direction getter from being called, and
    /// throwing, when no direction exists.
    /// </summary>
    public DirectionAndSelection DirectionAndSelection =>
        !_directionSelectionMode ? DirectionAndSelection.None :
        Direction == Direction.Buy ? DirectionAndSelection.Buy : DirectionAndSelection.Sell;

    /// <summary>
    /// Example in selection mode with Sell chosen: an enabled Buy button gives Dead (1), and a
    /// disabled one gives Unavailable (2). In no-selection mode an enabled button is always Live
    /// (0).
    /// </summary>
    public int BuyLabelState => BuyButtonDisabled ? LabelStateUnavailable : DirectionAndSelection switch
    {
        DirectionAndSelection.None => LabelStateLive,
        DirectionAndSelection.Buy => LabelStateLive,
        _ => LabelStateDead
    };

    public int SellLabelState => SellButtonDisabled ? LabelStateUnavailable : DirectionAndSelection switch
    {
        DirectionAndSelection.None => LabelStateLive,
        DirectionAndSelection.Sell => LabelStateLive,
        _ => LabelStateDead
    };

    public FormattedText SellLabelFormattedText
    {
        get => _sellLabelFormattedText;
        private set
        {
            if (Equals(_sellLabelFormattedText, value))
            {
                return;
            }

            _sellLabelFormattedText = value;
            RaisePropertyChanged(ViewPropertyNames.SellLabelFormattedText);
        }
    }

    public FormattedText BuyLabelFormattedText
    {
        get => _buyLabelFormattedText;
        private set
        {
            if (Equals(_buyLabelFormattedText, value))
            {
                return;
            }

            _buyLabelFormattedText = value;
            RaisePropertyChanged(ViewPropertyNames.BuyLabelFormattedText);
        }
    }

    public string SpreadText
    {
        get => _spreadText;
        private set
        {
            if (string.Equals(_spreadText, value))
            {
                return;
            }

            _spreadText = value;
            RaisePropertyChanged(ViewPropertyNames.SpreadText);
        }
    }

    /// <summary>
    /// Read from LocalizationProvider on every access. Subclasses may override it.
    /// </summary>
    public virtual string SellLabelText => LocalizationProvider["MarketPOSellPrice"];
    public virtual string BuyLabelText => LocalizationProvider["MarketPOBuyPrice"];

    public CiMarketDirectionSegmentedControlScheme Scheme
    {
        get => _scheme;
        private set
        {
            if (Equals(_scheme, value))
            {
                return;
            }

            _scheme = value;
            RaisePropertyChanged(ViewPropertyNames.Scheme);
        }
    }

    /// <summary>
    /// In selection mode the icon appears only when both buttons are disabled. Outside selection
    /// mode it appears unless HideMarketStatus is set.
    /// </summary>
    private bool ShouldShowIcon
        => !HideMarketStatus && (!_directionSelectionMode || BuyButtonDisabled && SellButtonDisabled);

    public void UpdateScheme(CiMarketDirectionSegmentedControlScheme scheme)
    {
        Scheme = scheme;
    }

    /// <summary>
    /// Prices are formatted first, using the label states for the previous market status. When the
    /// status then changes, the MarketStatus setter restyles the new texts through
    /// UpdatePriceLabelsState.
    /// </summary>
    public void Update(UpdateParam updateParam)
    {
        ForceSetFormattedPriceTextStyle = false;

        UpdatePrices(updateParam.BuyPriceWasNotSet, updateParam.SellPriceWasNotSet, updateParam.AdjustedBuyPrice,
            updateParam.AdjustedSellPrice);

        MarketStatus = updateParam.MarketStatus;
        SpreadText = updateParam.SpreadText;
    }

    /// <summary>
    /// A null value shows the localized no-price text in the current state. The same instance as
    /// before is skipped, because == on interface-typed values compares references. Otherwise the
    /// label is rebuilt, passing along the current label's styled texts and the localized
    /// awaiting-data text.
    /// </summary>
    protected virtual void UpdateBuyPrice(IFormattedDecimal value)
    {
        if (value is null)
        {
            _buyPrice = null;
            BuyLabelFormattedText = GetNoPriceFormattedText(BuyLabelState);
            return;
        }

        if (value == _buyPrice)
        {
            return;
        }

        _buyPrice = value;
        BuyLabelFormattedText = _buyPrice.GetFormattedPrice(BuyLabelState,
            Scheme.PriceValueLabelStyle, BuyLabelFormattedText?.StyledTexts,
            LocalizationProvider["AwaitingData"]);
    }

    /// <summary>
    /// Same steps as UpdateBuyPrice, applied to the sell label and SellLabelState.
    /// </summary>
    protected virtual void UpdateSellPrice(IFormattedDecimal value)
    {
        if (value is null)
        {
            _sellPrice = null;
            SellLabelFormattedText = GetNoPriceFormattedText(SellLabelState);
            return;
        }

        if (value == _sellPrice)
        {
            return;
        }

        _sellPrice = value;
        SellLabelFormattedText = _sellPrice.GetFormattedPrice(SellLabelState, Scheme.PriceValueLabelStyle,
            SellLabelFormattedText?.StyledTexts, LocalizationProvider["AwaitingData"]);
    }

    /// <summary>
    /// Builds the placeholder shown when a price is absent, styled with the scheme's price style
    /// and the given label state.
    /// </summary>
    private FormattedText GetNoPriceFormattedText(int state) =>
        LocalizationProvider["NoPriceText"].ToFormattedText(Scheme.PriceValueLabelStyle, state);

    /// <summary>
    /// The direction is changed only in selection mode, because the setter throws otherwise. The
    /// matching command then runs, and a null command is skipped. The finally block clears the
    /// guard even if the command throws, so later taps are not blocked.
    /// </summary>
    private async Task ChangeDirection(Direction direction)
    {
        if (_isExecutingDirectionChange)
        {
            return;
        }

        try
        {
            _isExecutingDirectionChange = true;
            if (_directionSelectionMode)
            {
                Direction = direction;
            }

            switch (direction)
            {
                case Direction.Buy:
                    if (_buyButtonCommand != null)
                    {
                        await _buyButtonCommand.ExecuteAsync();
                    }

                    break;

                case Direction.Sell:
                    if (_sellButtonCommand != null)
                    {
                        await _sellButtonCommand.ExecuteAsync();
                    }

                    break;
            }
        }
        finally
        {
            _isExecutingDirectionChange = false;
        }
    }

    /// <summary>
    /// A WasNotSet flag turns its price into null, which shows the no-price text. Example with
    /// _revertedPrices true, adjusted buy 1.20 and adjusted sell 1.10: the buy label gets 1.10 and
    /// the sell label gets 1.20.
    /// </summary>
    private void UpdatePrices(bool buyPriceWasNotSet, bool sellPriceWasNotSet, IPriceFormattedDecimal adjustedBuyPrice,
        IPriceFormattedDecimal adjustedSellPrice)
    {
        var buyPrice = buyPriceWasNotSet ? null : adjustedBuyPrice;
        var sellPrice = sellPriceWasNotSet ? null : adjustedSellPrice;

        UpdateBuyPrice(_revertedPrices ? sellPrice : buyPrice);
        UpdateSellPrice(_revertedPrices ? buyPrice : sellPrice);
    }

    /// <summary>
    /// UpdateAllStates changes the existing texts in place, so the setters' equality checks would
    /// not notice. The change notifications are therefore raised explicitly, and nothing happens to
    /// a label that is still null.
    /// </summary>
    private void UpdatePriceLabelsState()
    {
        SellLabelFormattedText?.UpdateAllStates(SellLabelState);
        BuyLabelFormattedText?.UpdateAllStates(BuyLabelState);
        
        RaisePropertyChanged(nameof(SellLabelFormattedText));
        RaisePropertyChanged(nameof(BuyLabelFormattedText));
    }

    /// <summary>
    /// One data refresh passed to Update. The two flags override their adjusted prices with a
    /// no-price display.
    /// </summary>
    public record UpdateParam(
        bool BuyPriceWasNotSet,
        bool SellPriceWasNotSet,
        IPriceFormattedDecimal AdjustedBuyPrice,
        IPriceFormattedDecimal AdjustedSellPrice,
        string SpreadText,
        MarketStatusSummary MarketStatus);
}
