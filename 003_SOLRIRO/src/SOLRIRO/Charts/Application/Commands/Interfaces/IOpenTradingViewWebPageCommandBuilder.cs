/*
 * Names an async guarded command builder under a distinct type; no members added.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace SOLRIRO.Charts.Application.Commands.Interfaces
{
    public interface IOpenTradingViewWebPageCommandBuilder : IAsyncGuardedCommandBuilder
    {
    }
}
