/*
 * Marker contract for parameterized command builders bound to a typed data context.
 */
namespace FenvaRex.Mobile.Core.Commands.Base.Interfaces
{
    public interface IAsyncGuardedDataContextCommandBuilder<TDataContext, TParameter> : IAsyncGuardedCommandBuilder<TParameter>
    {
    }
}
