/*
 * A parameterless guarded action whose data context is a transaction view model base.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Interfaces
{
    public interface IInitializeTransactionActionBase : IGuardedDataContextAction<ITransactionViewModelBase>
    {
    }
}
