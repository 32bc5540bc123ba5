/*
 * Types a guarded data-context action over an IMarketExtendedChartViewModel and an IMarket; it
 * adds no members of its own.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Interfaces
{
    public interface IMarketExtendedChartPrepareAction : IGuardedDataContextAction<IMarketExtendedChartViewModel, IMarket>
    {
    }
}
