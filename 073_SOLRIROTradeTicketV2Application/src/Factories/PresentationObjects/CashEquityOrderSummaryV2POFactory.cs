/*
 * Creates the presentation object for an empty cash-equity order summary. It pairs the empty
 * summary from the order-summary factory with a boolean flag read from the interesting-items
 * repository under "CostOfTrade_Taxes".
 */
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects
{
    public class CashEquityOrderSummaryV2POFactory : ICashEquityOrderSummaryV2POFactory
    {
        private readonly ICashEquityOrderSummaryV2Factory _orderSummaryFactory;
        private readonly IInterestingItemsRepository _interestingItemsRepository;

        public CashEquityOrderSummaryV2POFactory(ICashEquityOrderSummaryV2Factory orderSummaryV2Factory,
            IInterestingItemsRepository interestingItemsRepository)
        {
            _orderSummaryFactory = orderSummaryV2Factory;
            _interestingItemsRepository = interestingItemsRepository;
        }

        public ICashEquityOrderSummaryV2PO Create()
        {
            // The flag is read again on every Create, so a changed repository value is seen by the
            // next summary.
            var should = _interestingItemsRepository.GetItemAsBool("CostOfTrade_Taxes");
            return new CashEquityOrderSummaryV2PO(_orderSummaryFactory.Create(), should);
        }
    }
}
