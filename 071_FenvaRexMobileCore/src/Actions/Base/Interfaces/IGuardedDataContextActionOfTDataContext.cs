/*
 * A parameterless guarded action that also exposes a typed data context.
 */
namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces
{
    public interface IGuardedDataContextAction<TDataContext> : IGuardedAction
    {
        TDataContext DataContext { get; }
    }
}
