/*
 * Holds a non-empty list of order-type POs and the one currently selected, with the first item
 * selected at construction. PropertyChanged events of the selected item are forwarded through
 * SelectedItemPropertyChanged. The subscription moves with the selection, so only the current item
 * is heard. Dispose removes the subscription, disposes and clears the items, and drops all
 * listeners.
 */
using MvvmCross.Base;
using MvvmCross.ViewModels;
using System;
using System.ComponentModel;
using FenvaRex.Domain.Enums;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using FenvaRex.Mobile.Core.Extensions.CollectionViewModelExtensions;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects;

public class TradeTicketOrderTypesPO<T> : MvxNotifyPropertyChanged, ITradeTicketOrderTypesPO<T>
    where T : class, ITradeTicketOrderTypePOBase
{
    private T _selectedCollectionItem;
    /// <summary>
    /// Stays true until the first selection change, which the constructor normally makes, so
    /// SelectItem is told whether this is the initial selection.
    /// </summary>
    private bool _isSetFirstTime = true;

    public TradeTicketOrderTypesPO(ICiObservableCollection<T> collectionItems)
    {
        CollectionItems = collectionItems.NotNull();
        if (CollectionItems.Count == 0)
            throw new Exception("You should provide at least one trade ticket order type PO.");

        SelectedCollectionItem = CollectionItems[0];
    }

    public event PropertyChangedEventHandler SelectedItemPropertyChanged;
    public ICiObservableCollection<T> CollectionItems { get; }

    public T SelectedCollectionItem
    {
        get => _selectedCollectionItem;
        set
        {
            // An equal value returns early and leaves the subscription and the first-time flag
            // unchanged.
            if (Equals(_selectedCollectionItem, value))
                return;

            if (_selectedCollectionItem is not null)
                _selectedCollectionItem.PropertyChanged -= SelectedCollectionItemOnPropertyChanged;

            // SelectItem runs only when SetProperty reports an actual change to a non-null item.
            if (SetProperty(ref _selectedCollectionItem, value) && _selectedCollectionItem is not null)
                this.SelectItem(_selectedCollectionItem, _isSetFirstTime);

            if (_selectedCollectionItem is not null)
                _selectedCollectionItem.PropertyChanged += SelectedCollectionItemOnPropertyChanged;
            
            _isSetFirstTime = false;
        }
    }

    /// <summary>
    /// Falls back to Unknown when nothing is selected, as after Dispose.
    /// </summary>
    public TransactionTypeWithDirectionV2 GetCurrentTransactionTypeWithDirection(Direction direction) =>
        SelectedCollectionItem?.GetTransactionTypeWithDirection(direction) ?? TransactionTypeWithDirectionV2.Unknown;

    public void Dispose()
    {
        if (_selectedCollectionItem is not null)
            _selectedCollectionItem.PropertyChanged -= SelectedCollectionItemOnPropertyChanged;

        foreach (var cryptoOrderTypeTicketPO in CollectionItems)
            cryptoOrderTypeTicketPO.DisposeIfDisposable();

        CollectionItems.Clear();
        _selectedCollectionItem = null;
        SelectedItemPropertyChanged = null;
    }

    private void SelectedCollectionItemOnPropertyChanged(object sender, PropertyChangedEventArgs e) =>
        SelectedItemPropertyChanged?.Invoke(sender, e);
}
