/*
 * A parameterless result action. TDataContext is only a type argument here and adds no member.
 */
namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces
{
    public interface IGuardedDataContextResultAction<TDataContext, TResult> : IGuardedResultAction<TResult>
    {
    }
}
