/*
 * Declares an awaitable ResetValues method for view models that can reset their values.
 */
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IResettableViewModel
    {
        Task ResetValues();
    }
}
