/*
 * A collection item that also supplies text; it declares no members of its own.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

public interface IEmptyTradeTicketOrderPO : ICollectionItem, ITextSourceHolder
{
}
