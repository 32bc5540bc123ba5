/*
 * Holds a list of order-type collection items and the one currently selected. The selection setter
 * stores the new item through SetProperty and then calls the SelectItem extension, passing whether
 * there was no previous selection. Dispose disposes each item that is disposable.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.CollectionViewModelExtensions;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Base;
using MvvmCross.ViewModels;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects
{
    public class OrderDetailsOrderTypesPO : MvxNotifyPropertyChanged, IOrderDetailsOrderTypesPO
    {
        private ICollectionItem _selectedCollectionItem;
        private ICiObservableCollection<ICollectionItem> _collectionItems;

        public ICiObservableCollection<ICollectionItem> CollectionItems
        {
            get => _collectionItems;
            set
            {
                // object.Equals treats the same instance or an equal override as no change, so
                // reassigning the current collection raises nothing.
                if (Equals(_collectionItems, value))
                {
                    return;
                }

                _collectionItems = value;
                RaisePropertyChanged(() => CollectionItems);
            }
        }

        public ICollectionItem SelectedCollectionItem
        {
            get => _selectedCollectionItem;
            set
            {
                if (Equals(_selectedCollectionItem, value))
                {
                    return;
                }

                // Must be captured before SetProperty overwrites the field. The first assignment
                // after construction passes true, and every later change passes false.
                var shouldOverrideSelectionChange = _selectedCollectionItem == null;
                SetProperty(ref _selectedCollectionItem, value);
                this.SelectItem(_selectedCollectionItem, shouldOverrideSelectionChange);
            }
        }
        
        public void Dispose()
        {
            // Requires CollectionItems to have been assigned first, because the field starts null
            // and iterating it with foreach would throw.
            foreach (var item in CollectionItems)
            {
                item.DisposeIfDisposable();
            }
        }
    }
}
