using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    /// <summary>A view model shown as one item (tab) of a collection.</summary>
    public abstract class CollectionItemViewModelBase : ViewModelBase, ICollectionItem
    {
        private bool _selected;

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
    }
}
