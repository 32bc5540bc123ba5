using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    /// <summary>Sends an edited order (its level, size, expiry and stop/limit) to the server.</summary>
    public interface IUpdateOrderAction : IGuardedResultAction<IEditOrderViewModel, ITradeOrder>
    {
    }
}
