/*
 * Singleton registry of view models that adds each instance once; the lock serialises concurrent
 * Add calls and the Contains check skips duplicates.
 */
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration]
    public class ActiveViewModelsService : IActiveViewModelsService
    {
        private readonly List<IViewModelBase> _viewModels = new List<IViewModelBase>();

        public void Add(IViewModelBase viewModel)
        {
            lock (_viewModels)
            {
                if (!_viewModels.Contains(viewModel))
                    _viewModels.Add(viewModel);
            }
        }
    }
}
