/*
 * A parameter-taking guarded action that also exposes a typed data context.
 */
namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces
{
    public interface IGuardedDataContextAction<TDataContext, in TParameter> : IGuardedAction<TParameter>
    {
        TDataContext DataContext { get; }
    }
}
