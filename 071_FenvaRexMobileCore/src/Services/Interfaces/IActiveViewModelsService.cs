/*
 * Contract for registering a view model with the active view model registry.
 */
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IActiveViewModelsService
    {
        void Add(IViewModelBase viewModel);
    }
}
