/*
 * Contract for the search action bound to the search view model with a query string, plus a query
 * check and a way to cancel.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Actions.Interfaces;

public interface ISearchMarketsAction : IGuardedDataContextAction<ISearchMarketsViewModel, string>
{
    bool CanExecute(string searchQuery);

    void Cancel();
}
