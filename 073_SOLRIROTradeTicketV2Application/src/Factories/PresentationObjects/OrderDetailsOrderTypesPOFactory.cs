/*
 * Builds the tab set shown for an existing order's details, keeping the trade ticket's tab layout
 * but giving a working presentation object only to the tab that matches the order's type. Every
 * other tab is an EmptyTradeTicketOrderPO that carries only its localized title. The RFQ tab,
 * added for London Stock Market markets, is always such a placeholder. The selected tab is the
 * first one that is not a placeholder.
 */
using System.Linq;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public class OrderDetailsOrderTypesPOFactory : IOrderDetailsOrderTypesPOFactory
{
    private readonly ILocalizationProvider _localizationProvider;
    private readonly ITradeTicketCashEquityStopOrderPOFactory _tradeTicketCashEquityStopOrderPOFactory;
    private readonly ITradeTicketCashEquityLimitOrderPOFactory _tradeTicketCashEquityLimitOrderPOFactory;
    private readonly ITradeTicketCashEquityMarketOrderPOFactory _tradeTicketCashEquityMarketOrderPOFactory;

    public OrderDetailsOrderTypesPOFactory(ILocalizationProvider localizationProvider,
        ITradeTicketCashEquityStopOrderPOFactory tradeTicketCashEquityStopOrderPOFactory,
        ITradeTicketCashEquityLimitOrderPOFactory tradeTicketCashEquityLimitOrderPOFactory,
        ITradeTicketCashEquityMarketOrderPOFactory tradeTicketCashEquityMarketOrderPOFactory)
    {
        _localizationProvider = localizationProvider;
        _tradeTicketCashEquityStopOrderPOFactory = tradeTicketCashEquityStopOrderPOFactory;
        _tradeTicketCashEquityLimitOrderPOFactory = tradeTicketCashEquityLimitOrderPOFactory;
        _tradeTicketCashEquityMarketOrderPOFactory = tradeTicketCashEquityMarketOrderPOFactory;
    }

    /// <summary>
    /// A new OrderDetailsOrderTypesPO and a new collection are built on every call, and nothing is
    /// cached between calls.
    /// </summary>
    public IOrderDetailsOrderTypesPO Create(IMarket market, OrderV2Type orderType)
    {
        var orderDetailsOrderTypesPO = new OrderDetailsOrderTypesPO();

        var collectionItems = new CiObservableCollection<ICollectionItem>();
        // Tabs go in the order market, stop, limit, then the optional RFQ. For orderType stop the
        // result is an empty market tab, the real stop PO and an empty limit tab, and the stop tab
        // becomes selected.
        ICollectionItem marketOrderPO = orderType == OrderV2Type.market
            ? _tradeTicketCashEquityMarketOrderPOFactory.Create(market, true)
            : new EmptyTradeTicketOrderPO(_localizationProvider["TradeTicketOrderTypeTabTitleCashEquityMarket"]);

        collectionItems.Add(marketOrderPO);
        collectionItems.Add(CreateTradeTicketStopOrder(market, orderType));
        collectionItems.Add(CreateTradeTicketLimitOrder(market, orderType));
        orderDetailsOrderTypesPO.CollectionItems = collectionItems;

        // Add RFQ tab only for London Stock Market (Equities)
        if (market.IsLondonStockMarket())
        {
            collectionItems.Add(CreateTradeTicketRfqOrderPlaceholder());
        }

        // When orderType is none of market, stop or limit, every item is a placeholder and
        // FirstOrDefault leaves the selection null.
        orderDetailsOrderTypesPO.SelectedCollectionItem = orderDetailsOrderTypesPO.CollectionItems.FirstOrDefault(x => x is not EmptyTradeTicketOrderPO);

        return orderDetailsOrderTypesPO;
    }

    /// <summary>
    /// The stop and limit helpers follow the same rule as the market tab above. They build the real
    /// PO from the market only when orderType matches, and otherwise return a titled placeholder.
    /// </summary>
    private ICollectionItem CreateTradeTicketStopOrder(IMarket market, OrderV2Type orderType)
    {
        return orderType != OrderV2Type.stop
            ? new EmptyTradeTicketOrderPO(_localizationProvider["TradeTicketOrderTypeTabTitleCashEquityStop"])
            : _tradeTicketCashEquityStopOrderPOFactory.Create(market);
    }

    private ICollectionItem CreateTradeTicketLimitOrder(IMarket market, OrderV2Type orderType)
    {
        return orderType != OrderV2Type.limit
            ? new EmptyTradeTicketOrderPO(_localizationProvider["TradeTicketOrderTypeTabTitleCashEquityLimit"])
            : _tradeTicketCashEquityLimitOrderPOFactory.Create(market);
    }

    private ICollectionItem CreateTradeTicketRfqOrderPlaceholder()
    {
        // RFQ not currently supported in order details
        return new EmptyTradeTicketOrderPO(_localizationProvider["TradeTicketOrderTypeTabTitleCashEquityRFQ"]);
    }
}
