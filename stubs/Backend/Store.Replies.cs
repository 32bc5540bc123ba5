// Stand-in for the trading servers: the REST replies computed from the state (the app's DTOs).
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Backend;

public sealed partial class Store
{
    public ApiClientAccountMarginResponseDTO MarginOf(Account account) => Locked(() =>
    {
        var (cash, ote, margin) = Totals(account);
        return new ApiClientAccountMarginResponseDTO
        {
            CurrencyISO = account.Currency, CurrencyId = account.CurrencyId, Cash = cash, OpenTradeEquity = ote, NetEquity = cash + ote, Margin = margin,
            TotalMarginRequirement = margin, TradableFunds = cash + ote - margin, TradingResource = cash + ote, MarginIndicator = MarginIndicator(cash + ote, margin),
        };
    });

    /// <summary>A market's information with its current prices and market state.</summary>
    public ApiMarketInformationDTO Information(Market market) => Locked(() =>
    {
        market.Info.Prices = new PricesDTO { BidPrice = market.Bid, OfferPrice = market.Offer, MarketState = MarketState(market) };
        return market.Info;
    });

    /// <summary>Markets whose name or short name holds the query (any market for an empty one), under a tag (0: any), by name;
    /// option markets only when asked to include them.</summary>
    public List<ApiMarketInformationDTO> Search(string query, int tagId, int? maxResults, bool includeOptions = true) =>
        Markets.Where(m => tagId == 0 || m.Seed.Tags.Contains(tagId))
            .Where(m => includeOptions || m.Info.MarketTypeId != SOLRIRO.FenvaRex.Endpoints.Market.Enums.MarketType.Option)
            .Where(m => string.IsNullOrWhiteSpace(query) || m.Info.Name.Contains(query.Trim(), StringComparison.OrdinalIgnoreCase)
                        || (m.Info.MobileShortName ?? "").Contains(query.Trim(), StringComparison.OrdinalIgnoreCase))
            .OrderBy(m => m.Info.Name).Take(maxResults is > 0 ? maxResults.Value : int.MaxValue).Select(Information).ToList();

    /// <summary>The tags of the markets found (each tag that one of them carries).</summary>
    public List<ApiMarketTagDTO> TagsOf(IEnumerable<ApiMarketInformationDTO> markets)
    {
        var ids = markets.SelectMany(m => FindMarket(m.MarketId).Seed.Tags).ToHashSet();
        return Seed.Tags.SelectMany(t => new ApiMarketTagDTO[] { t }.Concat(t.Children ?? [])).Where(t => ids.Contains(t.MarketTagId)).ToList();
    }

    private ApiStopLimitOrderDTO Attached(Account account, Position position, OrderType type) =>
        account.Orders.Where(o => o.ParentOrderId == position.OrderId && o.Type == type && o.Status == OrderStatus.Accepted).Select(o => StopLimit(account, o)).FirstOrDefault();

    private ApiStopLimitOrderDTO StopLimit(Account account, Order o) => new()
    {
        OrderId = o.OrderId, MarketId = o.MarketId, Direction = o.Direction, Quantity = o.Quantity, OriginalQuantity = o.OriginalQuantity, Price = o.TriggerPrice,
        TriggerPrice = o.TriggerPrice, TradingAccountId = o.TradingAccountId, CurrencyId = FindMarket(o.MarketId).Info.MarketCurrencyId, OrderStatus = o.Status,
        OrderType = o.Type, LastChangedDateTimeUTC = o.Changed, ExpiryDateTimeUTC = o.Expiry, Applicability = o.Applicability, ParentOrderId = o.ParentOrderId,
        Guaranteed = o.Guaranteed, Associated = o.ParentOrderId != null,
        IfDone = PendingLegs(account, o) is { Count: > 0 } legs ? [IfDoneOf(account, legs)] : null,
    };

    private ApiTradeOrderDTO TradeOrder(Account account, Position p) => new()
    {
        OrderId = p.OrderId, MarketId = p.MarketId, Direction = p.Direction, Quantity = p.Quantity, OriginalQuantity = p.Quantity, Price = p.Price,
        TradingAccountId = p.TradingAccountId, CurrencyId = FindMarket(p.MarketId).Info.MarketCurrencyId, OrderStatus = OrderStatus.Open, OrderType = OrderType.Trade,
        LastChangedDateTimeUTC = p.Changed, CreatedDateTimeUTC = p.Opened, PositionMethodId = (int)PositionMethod.LongOrShortOnly,
        IfDone = [new ApiIfDoneDTO { Stop = Attached(account, p, OrderType.Stop), Limit = Attached(account, p, OrderType.Limit) }],
    };

    public ApiActiveOrderDTO[] ActiveOrders(Account account, int? tradingAccountId, bool includePositions, bool includeOrders) => Locked(() =>
        (includePositions ? account.Positions.Where(p => tradingAccountId == null || p.TradingAccountId == tradingAccountId)
                .Select(p => new ApiActiveOrderDTO { TypeId = OrderType.Trade, TradeOrder = TradeOrder(account, p) })
            : [])
        .Concat(includeOrders ? account.Orders.Where(o => o.Status == OrderStatus.Accepted && (tradingAccountId == null || o.TradingAccountId == tradingAccountId))
                .Select(o => new ApiActiveOrderDTO { TypeId = o.Type, StopLimitOrder = StopLimit(account, o) })
            : [])
        .ToArray());

    public GetOrderResponseDTO GetOrder(Account account, int orderId) => Locked(() => new GetOrderResponseDTO
    {
        TradeOrder = account.Positions.Where(p => p.OrderId == orderId).Select(p => TradeOrder(account, p)).FirstOrDefault(),
        StopLimitOrder = account.Orders.Where(o => o.OrderId == orderId).Select(o => StopLimit(account, o)).FirstOrDefault(),
    });

    public List<ApiTradeHistoryDTO> TradeHistory(Account account, int tradingAccountId, int maxResults) => Locked(() =>
        account.Fills.Where(f => f.TradingAccountId == tradingAccountId).OrderByDescending(f => f.Time).Take(maxResults).Select(f => new ApiTradeHistoryDTO
        {
            OrderId = f.OrderId, MarketId = f.MarketId, MarketName = FindMarket(f.MarketId).Info.Name, Direction = f.Direction, Quantity = f.Quantity,
            OriginalQuantity = f.Quantity, Price = f.Price, TradingAccountId = f.TradingAccountId, CurrencyId = FindMarket(f.MarketId).Info.MarketCurrencyId,
            Currency = CurrencyIso(FindMarket(f.MarketId).Info.MarketCurrencyId), OrderStatus = OrderStatus.Closed, OrderType = OrderType.Trade,
            LastChangedDateTimeUTC = f.Time, CreatedDateTimeUTC = f.Time, ExecutedDateTimeUTC = f.Time, OpeningOrderIds = f.OpeningOrderIds,
            RealisedPnl = f.RealisedPnl, RealisedPnlCurrency = f.RealisedPnl == null ? null : account.Currency,
        }).ToList());

    private IEnumerable<Order> OrderHistory(Account account) => account.Orders.Where(o => o.Status != OrderStatus.Accepted).OrderByDescending(o => o.Changed);

    public List<ApiStopLimitOrderHistoryDTO> StopLimitHistory(Account account, int tradingAccountId, int maxResults) => Locked(() =>
        OrderHistory(account).Where(o => o.TradingAccountId == tradingAccountId).Take(maxResults).Select(o => new ApiStopLimitOrderHistoryDTO
        {
            OrderId = o.OrderId, MarketId = o.MarketId, MarketName = FindMarket(o.MarketId).Info.Name, Direction = o.Direction, OriginalQuantity = o.OriginalQuantity,
            Price = o.TriggerPrice, TriggerPrice = o.TriggerPrice, TradingAccountId = o.TradingAccountId, OrderType = o.Type,
            OrderApplicability = o.Expiry == null ? OrderApplicability.GoodTillCancelled : OrderApplicability.GoodTillDate,
            Currency = CurrencyIso(FindMarket(o.MarketId).Info.MarketCurrencyId), OrderStatus = o.Status, LastChangedDateTimeUTC = o.Changed,
            CreatedDateTimeUTC = o.Created, Guaranteed = o.Guaranteed,
        }).ToList());

    public List<ApiPositionV2DTO> PositionsV2(Account account, int? limit) => Locked(() =>
        account.Positions.Take(limit is > 0 ? limit.Value : int.MaxValue).Select(p => new ApiPositionV2DTO
        {
            MarketId = p.MarketId, MarketName = FindMarket(p.MarketId).Info.Name, DirectionId = PositionDirectionOf(p.Direction), Quantity = p.Quantity,
            CurrencyId = FindMarket(p.MarketId).Info.MarketCurrencyId, OriginalPrice = p.Price, BookCost = p.Price * p.Quantity, PositionId = p.OrderId,
            DateOpenedUtc = p.Opened, ClientAccountId = account.ClientAccountId,
        }).ToList());

    // A waiting V2 order reads as live (the app's status for an order that can be edited or cancelled).
    public List<ApiOrderV2DTO> OrdersV2(Account account) => Locked(() =>
        account.Orders.Where(o => o.Status == OrderStatus.Accepted).Select(o => new ApiOrderV2DTO
        {
            MarketId = o.MarketId, MarketName = FindMarket(o.MarketId).Info.Name, OrderDirectionId = DirectionV2(o.Direction),
            OrderTypeId = o.Type == OrderType.Stop ? OrderV2Type.Stop : OrderV2Type.Limit, Quantity = o.Quantity, Level = o.TriggerPrice,
            OrderExpiryId = (int)(o.Expiry == null ? OrderExpiryType.GTC : OrderExpiryType.GTT), ExpiryDateTimeUtc = o.Expiry, OrderId = o.OrderId, StatusId = (OrderStatus)global::FenvaRex.Domain.Enums.OrderStatus.Live,
            CurrencyId = FindMarket(o.MarketId).Info.MarketCurrencyId, OriginalQuantity = o.OriginalQuantity, ClientAccountId = account.ClientAccountId,
            OrderReasonId = (int)global::FenvaRex.Domain.Enums.OrderStatusReasonCode.Normal, TransactionId = o.TransactionId,
        }).ToList());

    private static bool Within(DateTime time, long? from, long? to) =>
        (from == null || time >= DateTimeOffset.FromUnixTimeMilliseconds(from.Value).UtcDateTime) &&
        (to == null || time <= DateTimeOffset.FromUnixTimeMilliseconds(to.Value).UtcDateTime);

    private static IEnumerable<T> Page<T>(IEnumerable<T> items, int? page, int? pageSize) =>
        pageSize is > 0 ? items.Skip(Math.Max(0, (page ?? 1) - 1) * pageSize.Value).Take(pageSize.Value) : items;

    public List<ApiTradeHistoryV2DTO> TradeHistoryV2(Account account, long? from, long? to, int? page, int? pageSize) => Locked(() =>
        Page(account.Fills.Where(f => Within(f.Time, from, to)).OrderByDescending(f => f.Time), page, pageSize).Select(f => new ApiTradeHistoryV2DTO
        {
            MarketId = f.MarketId, MarketName = FindMarket(f.MarketId).Info.Name, TradeDateTimeUtc = f.Time, ClientAccountId = account.ClientAccountId,
            PositionId = f.PositionId, FillQuantity = f.Quantity, PositionDirectionId = PositionDirectionOf(f.Direction),
            CurrencyId = FindMarket(f.MarketId).Info.MarketCurrencyId, FillPrice = f.Price, Tax = 0, Commission = 0, FillActionType = f.Action, RealizedPnL = f.RealisedPnl,
        }).ToList());

    public List<ApiOrderHistoryV2DTO> OrderHistoryV2(Account account, long? from, long? to, int? page, int? pageSize) => Locked(() =>
        Page(OrderHistory(account).Where(o => Within(o.Changed, from, to)), page, pageSize).Select(o => new ApiOrderHistoryV2DTO
        {
            MarketId = o.MarketId, MarketName = FindMarket(o.MarketId).Info.Name, CreatedDateTimeUtc = o.Created, DirectionId = DirectionV2(o.Direction),
            OriginalQuantity = o.OriginalQuantity, TriggerPrice = o.TriggerPrice, ExpiryTypeId = o.Expiry == null ? OrderExpiryType.GTC : OrderExpiryType.GTT,
            Expiry = o.Expiry, StatusId = o.Status, OrderTypeId = o.Type == OrderType.Stop ? OrderV2Type.Stop : OrderV2Type.Limit,
            CurrencyId = FindMarket(o.MarketId).Info.MarketCurrencyId, OrderId = o.OrderId, FilledQuantity = 0, ClientAccountId = account.ClientAccountId,
        }).ToList());
}
