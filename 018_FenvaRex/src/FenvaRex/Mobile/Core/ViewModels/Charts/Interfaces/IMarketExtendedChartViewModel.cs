/*
 * Extended chart view model, adding nothing to the shared base contract.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces
{
    public interface IMarketExtendedChartViewModel : IMarketChartViewModelBase
    {
    }
}
