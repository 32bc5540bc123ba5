/*
 * Declares a memberless async guarded command builder taking an IMarketPO.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.Commands.Interfaces;

public interface IMarketSelectedCommandBuilder : IAsyncGuardedCommandBuilder<IMarketPO>
{
}
