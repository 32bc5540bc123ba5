/*
 * Direction selector for knockout markets whose buttons read Up and Down, or buy and sell price
 * when built in buy/sell mode. Market status is never shown, because no status is accepted for it.
 */
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using MvvmCross.Commands;

namespace SOLRIRO.Markets.Contracts.PresentationObjects
{
  public class KnockoutUpDownMarketSelectionPO : MarketDirectionSelectionPO
  {
    private bool _isInCompactMode;
    private readonly bool _isInBuySellMode;

    public KnockoutUpDownMarketSelectionPO(CiMarketDirectionSegmentedControlScheme scheme, IMvxAsyncCommand buyButtonCommand,
        IMvxAsyncCommand sellButtonCommand, bool isSpreadVisible, Direction? direction, bool isInBuySellMode = false, bool isReadOnly = false)
        : base(scheme, buyButtonCommand, sellButtonCommand, isSpreadVisible, direction, false, isReadOnly)
    {
      // The mode is fixed at construction, and the label text is chosen from it on each read.
      _isInBuySellMode = isInBuySellMode;
      AcceptedStatesForVisibleMarketStatus = Enumerable.Empty<MarketStatusSummary>();
    }

    public override string BuyLabelText =>
        _isInBuySellMode ? 
        LocalizationProvider["MarketPOBuyPrice"] : 
        LocalizationProvider["KnockoutMarketNameUp"];

    public override string SellLabelText =>
        _isInBuySellMode
            ? LocalizationProvider["MarketPOSellPrice"]
            : LocalizationProvider["KnockoutMarketNameDown"];

    /// <summary>
    /// Buttons are disabled only when read-only, and then only on the side opposite the current
    /// selection, so just the selected side remains usable.
    /// </summary>
    public override bool SellButtonDisabled => IsReadOnly && DirectionAndSelection == DirectionAndSelection.Buy;
    public override bool BuyButtonDisabled => IsReadOnly && DirectionAndSelection == DirectionAndSelection.Sell;

    public bool IsInCompactMode
    {
      get => _isInCompactMode;
      set
      {
        // Returning early on an unchanged value avoids a redundant property-changed notification.
        if (_isInCompactMode == value)
        {
          return;
        }

        _isInCompactMode = value;
        RaisePropertyChanged(() => IsInCompactMode);
      }
    }
  }
}
