/*
 * Asynchronous callback for code that reacts when the application state changes.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    public interface IApplicationStateChanged
    {
        Task ApplicationStateChanged(ApplicationState state);
    }
}
