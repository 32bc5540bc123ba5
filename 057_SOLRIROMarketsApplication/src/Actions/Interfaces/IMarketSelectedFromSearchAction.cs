/*
 * Declares a memberless guarded action that takes an IMarketPO.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.Actions.Interfaces;

public interface IMarketSelectedFromSearchAction : IGuardedAction<IMarketPO>
{
}
