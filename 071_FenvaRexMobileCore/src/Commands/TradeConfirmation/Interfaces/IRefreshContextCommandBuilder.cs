/*
 * Command contract whose data context is any IRefreshable object; it adds no members.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces
{
    public interface IRefreshContextCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IRefreshable>
    {
    }
}
