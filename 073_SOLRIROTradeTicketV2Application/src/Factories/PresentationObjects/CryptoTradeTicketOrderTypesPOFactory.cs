/*
 * Builds the order-type tab collection for a crypto trade ticket, which holds a single
 * market-order tab from the injected factory, wrapped in a TradeTicketOrderTypesPO.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

[ManualIoCRegistration]
public class CryptoTradeTicketOrderTypesPOFactory : ICryptoTradeTicketOrderTypesPOFactory
{
    private readonly ITradeTicketCryptoMarketOrderPOFactory _tradeTicketCryptoMarketOrderPOFactory;

    public CryptoTradeTicketOrderTypesPOFactory(ITradeTicketCryptoMarketOrderPOFactory tradeTicketCryptoMarketOrderPOFactory)
    {
        _tradeTicketCryptoMarketOrderPOFactory = tradeTicketCryptoMarketOrderPOFactory;
    }

    /// <summary>
    /// The direction-selection PO and the market are passed through unchanged to the market-order
    /// factory.
    /// </summary>
    public ITradeTicketOrderTypesPO<ITradeTicketCryptoMarketOrderPO> Create(MarketDirectionSelectionPO marketDirectionSelectionPO, IMarket market)
    {
        return new TradeTicketOrderTypesPO<ITradeTicketCryptoMarketOrderPO>( CreateTradeTicketOrderTypePOs(marketDirectionSelectionPO, market));
    }

    private CiObservableCollection<ITradeTicketCryptoMarketOrderPO> CreateTradeTicketOrderTypePOs(MarketDirectionSelectionPO marketDirectionSelectionPO, IMarket market)
    {
        // Unlike the cash-equity set, no tabs are added per market and no market-status handling
        // runs here. The only tab is created with true as its selection flag.
        var tradeTicketOrderTypePOs = new CiObservableCollection<ITradeTicketCryptoMarketOrderPO>
        {
            _tradeTicketCryptoMarketOrderPOFactory.Create(marketDirectionSelectionPO, market, true)
        };

        return tradeTicketOrderTypePOs;
    }
}
