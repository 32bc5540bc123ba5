using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Enums;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    /// <summary>Told when the app goes to the background or comes back.</summary>
    public interface IApplicationStateChanged
    {
        Task ApplicationStateChanged(ApplicationState state);
    }
}
