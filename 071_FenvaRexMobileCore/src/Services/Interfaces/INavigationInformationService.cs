using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>Host-facing: tells which page the platform shows on top.</summary>
    public interface INavigationInformationService
    {
        Task<Type> GetCurrentPageViewModelType();
    }
}
