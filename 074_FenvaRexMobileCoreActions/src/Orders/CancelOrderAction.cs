/*
 * Declares the cancel-order action as a guarded result action that takes an order presentation
 * object and yields a trade order. It has fields for an order repository, a DMA order repository
 * and a trading accounts service.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Orders
{
    public class CancelOrderAction : GuardedResultAction<IOrderPO, ITradeOrder>, ICancelOrderAction
    {
        private readonly IOrderRepository _orderRepository;
        private readonly IDMAOrderRepository _dmaOrderRepository;
        private readonly ITradingAccountsService _tradingAccountsService;

        public CancelOrderAction(IOrderRepository orderRepository, IDMAOrderRepository dmaOrderRepository, ITradingAccountsService tradingAccountsService)
        {
        }
    }
}
