/*
 * Builds the knockout level list for the data context's market and keeps the user's earlier
 * selection when it can. The first page holds at most ten levels and is computed from the live
 * buy/sell prices and a minimum distance. That distance comes from the pool or, if the pool has
 * none, from the market's knockout settings. When a level was selected before, the code searches
 * the new list by its formatted value. It keeps loading further pages through the next-levels
 * action until it finds a match or a page comes back empty. The chosen list then replaces
 * DataContext.KnockoutLevels, and the selection is written back.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.Pools;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Shared.Abstractions;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Actions.Trade;

[ManualIoCRegistration]
public class InitializeKnockoutLevelsListAction(
    IKnockoutLevelCalculator knockoutLevelCalculator,
    IFormattedDecimalFactory formattedDecimalFactory,
    IKnockoutMinDistancePool knockoutMinDistancePool,
    ILoadNextKnockoutLevelsAction loadNextKnockoutLevelsAction,
    IMarketPriceObserver marketPriceObserver) : GuardedDataContextAction<IKnockoutLevelsListHolder>,
                                                   IInitializeKnockoutLevelsListAction
{
    private readonly IKnockoutLevelCalculator _knockoutLevelCalculator = knockoutLevelCalculator;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory = formattedDecimalFactory;
    private readonly IKnockoutMinDistancePool _knockoutMinDistancePool = knockoutMinDistancePool;
    private readonly ILoadNextKnockoutLevelsAction _loadNextKnockoutLevelsAction = loadNextKnockoutLevelsAction;
    private readonly IMarketPriceObserver _marketPriceObserver = marketPriceObserver;

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        var market = DataContext.Market;
        var knockout = market.Knockout;
        // Caps the first page; e.g. a market with 25 knockout levels starts with 10, and one with
        // 4 starts with 4.
        var levelCount = Math.Min(10, knockout.KnockoutLevels);

        var marketKnockoutMinDistance = await _knockoutMinDistancePool.Get();
        // The pooled per-market value takes precedence. Null from the pool, or a null distance on
        // its entry, falls back to the knockout's own minimum distance.
        var knockoutMinDistance = marketKnockoutMinDistance?.KnockoutMinDistance ?? knockout.KnockoutMinDistance;

        var marketPrice = await _marketPriceObserver.GetMarketPrice(market.Id);

        IList<IKnockoutLevelPO> knockoutLevelPOs = _knockoutLevelCalculator.CalculateFirstKnockoutLevels(
                marketPrice.RawBuyPrice,
                marketPrice.RawSellPrice,
                knockoutMinDistance,
                knockout.KnockoutIncrement,
                market.PointFactorDivisor,
                market.BetPer,
                market.TrailingStopConversionFactor,
                market.GetKnockoutMarketType(),
                levelCount
            ).Select<decimal, IKnockoutLevelPO>(level =>
            {
                return new KnockoutLevelPO
                {
                    FormattedValue = _formattedDecimalFactory.Create(level, market.KnockoutLevelDecimalPlaces)
                };
            })
            .ToList();

        // This must run before the collection is assigned, because it may append pages to the list
        // and it sets SelectedKnockoutLevel.
        knockoutLevelPOs = await SetSelectedItemAndLoadNextLevelsIfNeeded(DataContext.SelectedKnockoutLevel, knockoutLevelPOs);

        DataContext.KnockoutLevels = new CiObservableCollection<IKnockoutLevelPO>(knockoutLevelPOs);
    }

    /// <summary>
    /// Marks the resolved level as selected when one exists, stores it (possibly null) on the data
    /// context, and returns the list that should be shown.
    /// </summary>
    private async Task<IList<IKnockoutLevelPO>> SetSelectedItemAndLoadNextLevelsIfNeeded(IKnockoutLevelPO lastSelectedItemValue,
                                                                                         IList<IKnockoutLevelPO> knockoutLevelPOs)
    {
        var (selectedLevel, newKnockoutLevelPOs) = await HandleLastSelectedKnockoutLevel(lastSelectedItemValue, knockoutLevelPOs);

        if (selectedLevel != null)
        {
            selectedLevel.IsSelected = true;
        }

        DataContext.SelectedKnockoutLevel = selectedLevel;

        return newKnockoutLevelPOs;
    }

    /// <summary>
    /// With no previous selection, both the selection and the list come back unchanged. If the old
    /// value is not found even after paging, the old item stays selected but is flagged IsValid =
    /// false. If it is found, the matching item from the new list replaces it.
    /// </summary>
    private async Task<(IKnockoutLevelPO selectedLevel, IList<IKnockoutLevelPO> knockoutLevelPOs)> HandleLastSelectedKnockoutLevel(
        IKnockoutLevelPO lastSelectedItemValue,
        IList<IKnockoutLevelPO> knockoutLevelPOs)
    {
        IKnockoutLevelPO? selectedItem = lastSelectedItemValue;
        if (lastSelectedItemValue == null)
        {
            return (selectedItem, knockoutLevelPOs);
        }

        var (foundLevel, newKnockoutLevelPOs) = await SelectLastSelectedLevelOnNewList(lastSelectedItemValue, knockoutLevelPOs);
        if (foundLevel == null)
        {
            selectedItem.IsValid = false;
        }
        else
        {
            selectedItem = foundLevel;
        }

        return (selectedItem, newKnockoutLevelPOs);
    }

    private async Task<(IKnockoutLevelPO? selectedLevel, IList<IKnockoutLevelPO> knockoutLevelPOs)> SelectLastSelectedLevelOnNewList(
        IKnockoutLevelPO lastSelectedItemValue,
        IList<IKnockoutLevelPO> knockoutLevelPOs)
    {
        // Matching compares formatted values, so equality is at the market's knockout decimal
        // places and not on the raw decimals.
        var selectedLevelOnCurrentList = knockoutLevelPOs.FirstOrDefault(s => s.FormattedValue.Value == lastSelectedItemValue.FormattedValue.Value);
        var (foundLevel, newKnockoutLevelPOs) = await LoadNextKnockoutLevelsIfNeeded(lastSelectedItemValue, selectedLevelOnCurrentList, knockoutLevelPOs);
        // When no match is found, any pages loaded during the search are discarded and the
        // original first page is returned.
        newKnockoutLevelPOs = foundLevel == null ? knockoutLevelPOs : newKnockoutLevelPOs;

        return (foundLevel, newKnockoutLevelPOs);
    }

    /// <summary>
    /// Works on a copy, so the caller's list is untouched unless it adopts the returned one. If a
    /// match already exists, the loop is skipped and the copy is returned as is.
    /// </summary>
    private async Task<(IKnockoutLevelPO? selectedLevel, IList<IKnockoutLevelPO> knockoutLevelPOs)> LoadNextKnockoutLevelsIfNeeded(
        IKnockoutLevelPO lastSelectedItemValue,
        IKnockoutLevelPO? selectedLevelOnCurrentList,
        IList<IKnockoutLevelPO> knockoutLevelPOs)
    {
        var anyLevelsLeft = true;

        var knockoutLevelPOsTmp = new List<IKnockoutLevelPO>(knockoutLevelPOs);

        var param = new LoadNextKnockoutLevelsActionParam
        {
            KnockoutLevels = knockoutLevelPOsTmp,
            Market = DataContext.Market
        };

        // Ends when the value is found or a page comes back empty. For example, with 25 levels in
        // pages of 10, at most two further pages are requested before an empty result stops the
        // loop.
        while (selectedLevelOnCurrentList == null & anyLevelsLeft)
        {
            var nextKnockoutLevels = await _loadNextKnockoutLevelsAction.ExecuteGuarded(param);
            anyLevelsLeft = nextKnockoutLevels.Any();
            if (anyLevelsLeft)
            {
                knockoutLevelPOsTmp.AddRange(nextKnockoutLevels);
                // The param is refreshed with the grown list so the next page continues after the
                // last level loaded.
                param.KnockoutLevels = knockoutLevelPOsTmp;
                selectedLevelOnCurrentList = knockoutLevelPOsTmp.FirstOrDefault(s => s.FormattedValue.Value == lastSelectedItemValue.FormattedValue.Value);
            }
        }

        return (selectedLevelOnCurrentList, knockoutLevelPOsTmp);
    }
}
