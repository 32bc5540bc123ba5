/*
 * Simple chart view model, adding nothing to the shared base contract.
 */
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace SOLRIRO.Charts.Contracts.ViewModels.Charts
{
    public interface IMarketSimpleChartViewModel : IMarketChartViewModelBase
    {
    }
}
