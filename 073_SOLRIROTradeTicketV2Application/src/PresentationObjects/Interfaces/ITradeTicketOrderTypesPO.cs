/*
 * Describes a disposable holder of selectable order-type objects that notifies property changes,
 * raises a separate event for changes on the selected item, and gives the current transaction type
 * for a direction.
 */
using System;
using System.ComponentModel;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces
{
    public interface ITradeTicketOrderTypesPO<T> :INotifyPropertyChanged,ISelectableCollectionItemsHolder<T>, IDisposable 
        where T : ITradeTicketOrderTypePOBase
    {
        event PropertyChangedEventHandler SelectedItemPropertyChanged;
        TransactionTypeWithDirectionV2 GetCurrentTransactionTypeWithDirection(Direction direction);
    }
}
