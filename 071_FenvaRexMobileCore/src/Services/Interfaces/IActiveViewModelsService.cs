using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>Keeps the view models of the app's main tabs that have been initialized.</summary>
    public interface IActiveViewModelsService
    {
        void Add(IViewModelBase viewModel);
    }
}
