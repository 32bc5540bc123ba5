/*
 * Base for selectable list items; SetProperty raises a change notification for Selected only when
 * the value actually differs.
 */
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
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
