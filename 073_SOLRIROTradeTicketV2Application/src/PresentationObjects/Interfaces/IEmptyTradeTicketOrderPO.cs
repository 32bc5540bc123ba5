using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Placeholder tab of an order type that the order being shown does not have
/// </summary>
public interface IEmptyTradeTicketOrderPO : ICollectionItem, ITextSourceHolder
{
}
