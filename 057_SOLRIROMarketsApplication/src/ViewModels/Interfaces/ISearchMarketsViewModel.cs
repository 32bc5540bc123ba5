/*
 * Search screen state. SearchMarketsAction replaces Items wholesale and raises a change for
 * MarketSearchResult, and the inherited Settings feed the search form.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using SOLRIRO.Markets.Application.Enums;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface ISearchMarketsViewModel : IFilterSettingsMarketsViewModel
{
    ICiObservableCollection<IMarketPO> Items { get; set; }

    MarketSearchResult MarketSearchResult { get; }

    string SearchText { get; set; }
}
