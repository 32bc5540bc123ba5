/*
 * An empty marker interface that declares no members.
 */
namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces
{
    public interface IAction
    {
    }
}
