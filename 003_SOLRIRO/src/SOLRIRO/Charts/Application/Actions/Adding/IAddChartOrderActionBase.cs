/*
 * Declares the contract shared by chart actions that take a list of order-like models and run
 * against a market chart view model, and adds a command name.
 */
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Adding
{
    public interface IAddChartOrderActionBase<TModel> : IGuardedDataContextAction<IMarketChartViewModelBase, IList<TModel>>
        where TModel : IChartOrderBase
    {
        string CommandName { get; }
    }
}
