/*
 * Types a guarded data-context action over an IMarketSimpleChartViewModel and an IMarket; no
 * members added.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;

namespace SOLRIRO.Charts.Application.Actions.Interfaces
{
    public interface IMarketSimpleChartPrepareAction : IGuardedDataContextAction<IMarketSimpleChartViewModel, IMarket>
    {
    }
}
