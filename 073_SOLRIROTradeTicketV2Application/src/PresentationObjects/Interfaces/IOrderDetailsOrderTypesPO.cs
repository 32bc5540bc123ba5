/*
 * Holder of selectable collection items that must be disposed when it is no longer needed.
 */
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

public interface IOrderDetailsOrderTypesPO : ISelectableCollectionItemsHolder<ICollectionItem>, IDisposable
{
}
