/*
 * Marker for a guarded async command builder; declares no members.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Commands;

public interface INavigateToDisclosureCommandBuilder : IAsyncGuardedCommandBuilder
{
}
