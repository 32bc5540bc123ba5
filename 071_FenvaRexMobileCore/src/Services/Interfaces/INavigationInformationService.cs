/*
 * Contract for finding the view model type of the current page asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface INavigationInformationService
    {
        Task<Type> GetCurrentPageViewModelType();
    }
}
