/*
 * Shows knockout open and close prices in a trade-ticket direction selector. Each incoming raw buy
 * or sell price is converted through the market's knockout-price calculation at the selected
 * knockout level. The two overrides cache the raw prices, so changing SelectedKnockoutLevel
 * re-runs both conversions from the last values received. The down-knockout flag is read from the
 * market at construction and again in SwitchMarket.
 */
using System;
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Schemes.Selectors.MarketDirectionSelector;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.Markets.Contracts.PresentationObjects
{
  public class KnockoutOpenClosePriceSelectionPO : MarketDirectionSelectionPO
  {
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private IMarket _market;

    public KnockoutOpenClosePriceSelectionPO(IMarket market, IFormattedDecimalFactory formattedDecimalFactory, Direction? direction = Direction.Buy)
      : base(CiMarketDirectionSegmentedControlSchemes.TradeTicket, null, null, false, direction, false, true)
    {
      _market = market;
      _formattedDecimalFactory = formattedDecimalFactory;
      // Buttons are enabled only in normal trading or normal auction status, while the empty list
      // below means no status is accepted for display.
      AcceptedStatesForEnabledButtons = new[] {MarketStatusSummary.TradingNormal, MarketStatusSummary.AuctionNormal};
      AcceptedStatesForVisibleMarketStatus = Enumerable.Empty<MarketStatusSummary>();
      _revertedPrices = market.IsDownKnockoutMarket();
    }

    private decimal? _selectedKnockoutLevel;

    public decimal? SelectedKnockoutLevel
    {
      get { return _selectedKnockoutLevel; }
      set
      {
        // Nullable Equals treats null-to-null as unchanged, so no notification or recalculation
        // runs.
        if (_selectedKnockoutLevel.Equals(value)) return;
        _selectedKnockoutLevel = value;
        RaisePropertyChanged(() => SelectedKnockoutLevel);
        // Passing the cached raw prices back in recomputes both displayed prices for the new
        // level.
        UpdateBuyPrice(_rawBuyPrice);
        UpdateSellPrice(_rawSellPrice);
      }
    }

    public override string BuyLabelText => LocalizationProvider["KnockoutMarketDirectionOpen"];
    public override string SellLabelText => LocalizationProvider["KnockoutMarketDirectionClose"];
    public override bool SellButtonDisabled => DirectionAndSelection == DirectionAndSelection.Buy;
    public override bool BuyButtonDisabled => DirectionAndSelection == DirectionAndSelection.Sell;

    public void SwitchMarket(IMarket newMarket)
    {
      // Displayed prices are not recomputed here; the new market is used on the next price update
      // or level change.
      _market = newMarket;
      _revertedPrices = _market.IsDownKnockoutMarket();
    }
    
    private IFormattedDecimal _rawBuyPrice;
    protected override void UpdateBuyPrice(IFormattedDecimal value)
    {
      _rawBuyPrice = value;
      var price = CreateKnockoutPrice(value);
      base.UpdateBuyPrice(price);
    }

    private IFormattedDecimal _rawSellPrice;
    protected override void UpdateSellPrice(IFormattedDecimal value)
    {
      _rawSellPrice = value;
      var price = CreateKnockoutPrice(value);
      base.UpdateSellPrice(price);
    }

    private IFormattedDecimal CreateKnockoutPrice(IFormattedDecimal value)
    {
      // A null result blanks the displayed price, for example before any knockout level has been
      // chosen.
      if (value == null || _selectedKnockoutLevel == null) return null;
      var price = _market.GetKnockoutPrice(value.Value, _selectedKnockoutLevel);
      return _formattedDecimalFactory.CreatePrice(price, 1, 1);
    }
  }
}
