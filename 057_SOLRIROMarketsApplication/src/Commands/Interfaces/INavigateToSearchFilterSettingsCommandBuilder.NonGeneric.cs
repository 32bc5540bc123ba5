/*
 * Declares a memberless, non-generic async guarded command builder.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace SOLRIRO.Markets.Application.Commands.Interfaces;

public interface INavigateToSearchFilterSettingsCommandBuilder : IAsyncGuardedCommandBuilder
{
}
