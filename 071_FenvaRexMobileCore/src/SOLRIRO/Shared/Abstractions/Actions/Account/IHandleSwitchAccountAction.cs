using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Actions.Account;

/// <summary>Opens the user's account list and switches to the account chosen.</summary>
public interface IHandleSwitchAccountAction : IGuardedAction
{
}
