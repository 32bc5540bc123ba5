namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces;

/// <summary>Marks an action (an app operation run through the guarded action pipeline).</summary>
public interface IAction
{
}
