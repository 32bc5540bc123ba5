/*
 * Parameterless guarded action contract with no extra members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Settings.Contracts.Actions;

public interface INavigateToSettingsAction : IGuardedAction
{
}
