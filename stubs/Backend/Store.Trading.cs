// Stand-in for the trading servers: trades, stop/limit orders, closing, V2 orders and the replies and stream rows they make.
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderStatusReasonCode = FenvaRex.Domain.Enums.OrderStatusReasonCode;

namespace FenvaRex.Backend;

public sealed partial class Store
{
    /// <summary>Reply status of a trade or order request: accepted, or refused (unknown market or account, no quantity, closed market).</summary>
    public const int Accepted = 1, Refused = 2;

    private const int LongAndShort = (int)PositionMethod.LongAndShort;

    /// <summary>The FX conversion charge on a simulated order's value when its market trades in another currency than the account's.</summary>
    private const decimal FxConversionFee = 0.005m;

    private static ApiTradeOrderResponseDTO Refusal(string message) =>
        new() { Status = Refused, StatusReason = (int)OrderStatusReasonCode.Normal, ErrorMessage = message, Orders = new(), Actions = new() };

    /// <summary>A market trade at the current price: it first closes positions of the opposite direction (oldest first) unless the
    /// account keeps long and short positions apart; what is left opens a position, with the if-done stop and limit orders attached.</summary>
    public ApiTradeOrderResponseDTO Trade(Account account, NewTradeOrderRequestDTO request, decimal? quotedPrice = null)
    {
        lock (_lock)
        {
            var market = FindMarket(request.MarketId);
            if (market == null || !account.TradingAccountIds.Contains(request.TradingAccountId) || request.Quantity <= 0)
                return Refusal("unknown market or trading account, or no quantity");
            if (MarketState(market) != SOLRIRO.FenvaRex.Endpoints.Market.Enums.MarketState.Tradable)
                return Refusal("market closed");
            var price = quotedPrice ?? (request.Direction == Direction.Buy ? market.Offer : market.Bid);
            var orderId = NextId();
            var response = new ApiTradeOrderResponseDTO { Status = Accepted, StatusReason = (int)OrderStatusReasonCode.Normal, OrderId = orderId, Orders = new(), Actions = new() };
            var left = request.Quantity;
            var opposite = account.Positions
                .Where(p => p.MarketId == market.Info.MarketId && p.TradingAccountId == request.TradingAccountId && p.Direction != request.Direction)
                .OrderBy(p => p.Opened).ToList();
            if (request.PositionMethodId != LongAndShort)
                foreach (var position in opposite.TakeWhile(_ => left > 0))
                {
                    var closed = Math.Min(left, position.Quantity);
                    left -= closed;
                    var pnl = Math.Round(closed * (price - position.Price) * (position.Direction == Direction.Buy ? 1 : -1) * Rate(market.Info.MarketCurrencyId, account.CurrencyId), 2);
                    account.Cash += pnl;
                    position.Quantity -= closed;
                    position.Changed = DateTime.UtcNow;
                    response.Actions.Add(new ApiOrderActionResponseDTO
                    {
                        ActionedOrderId = position.OrderId, ActioningOrderId = orderId, Quantity = closed, ProfitAndLoss = pnl,
                        ProfitAndLossCurrency = account.Currency, OrderActionTypeId = position.Quantity == 0 ? (int)FillPositionActionType.FullClose : (int)FillPositionActionType.PartClose,
                    });
                    AddFill(account, orderId, market, request.TradingAccountId, request.Direction, closed, price, pnl,
                        position.Quantity == 0 ? FillPositionActionType.FullClose : FillPositionActionType.PartClose, position.OrderId);
                    // The attached stop and limit follow the position: cancelled with it, or cut to what is left of it.
                    foreach (var attached in account.Orders.Where(o => o.ParentOrderId == position.OrderId && o.Status == OrderStatus.Accepted))
                    {
                        if (position.Quantity == 0)
                            SetOrderStatus(account, attached, OrderStatus.Cancelled);
                        else if (attached.Quantity > position.Quantity)
                        {
                            attached.Quantity = position.Quantity;
                            SetOrderStatus(account, attached, attached.Status);
                        }
                    }
                    if (position.Quantity == 0)
                        account.Positions.Remove(position);
                    PublishPosition(account, position);
                }
            var closedQuantity = request.Quantity - left;
            if (left > 0)
            {
                var position = new Position
                {
                    OrderId = orderId, MarketId = market.Info.MarketId, TradingAccountId = request.TradingAccountId, Direction = request.Direction,
                    Quantity = left, Price = price, Opened = DateTime.UtcNow, Changed = DateTime.UtcNow,
                };
                account.Positions.Add(position);
                AddFill(account, orderId, market, request.TradingAccountId, request.Direction, left, price, null, FillPositionActionType.Open, orderId);
                foreach (var ifDone in request.IfDone ?? [])
                    foreach (var leg in new[] { ifDone.Stop, ifDone.Limit }.Where(l => l?.TriggerPrice != null))
                        AddOrder(account, new NewStopLimitOrderRequestDTO
                        {
                            MarketId = market.Info.MarketId, Direction = Opposite(request.Direction), Quantity = leg.Quantity > 0 ? leg.Quantity : left,
                            TradingAccountId = request.TradingAccountId, TriggerPrice = leg.TriggerPrice, Guaranteed = leg.Guaranteed,
                            Applicability = leg.Applicability, ExpiryDateTimeUTC = leg.ExpiryDateTimeUTC,
                        }, leg == ifDone.Stop ? OrderType.Stop : OrderType.Limit, orderId);
                PublishPosition(account, position);
            }
            response.Orders.Add(new ApiOrderResponseDTO
            {
                OrderId = orderId, Status = (int)(left > 0 ? OrderStatus.Open : OrderStatus.Closed), StatusReason = (int)OrderStatusReasonCode.Normal,
                Price = price, Quantity = left > 0 ? left : closedQuantity,
            });
            PublishAccount(account);
            return response;
        }
    }

    private static Direction Opposite(Direction direction) => direction == Direction.Buy ? Direction.Sell : Direction.Buy;

    private void AddFill(Account account, int orderId, Market market, int tradingAccountId, Direction direction, decimal quantity, decimal price,
        decimal? pnl, FillPositionActionType action, int positionId)
    {
        var fill = new Fill
        {
            OrderId = orderId, MarketId = market.Info.MarketId, TradingAccountId = tradingAccountId, PositionId = positionId, Direction = direction,
            Quantity = quantity, Price = price, RealisedPnl = pnl, Action = action, Time = DateTime.UtcNow,
            OpeningOrderIds = action == FillPositionActionType.Open ? [] : [positionId],
        };
        account.Fills.Add(fill);
        Publish("TRADES_V2", $"ID.{account.ClientAccountId}", new Dictionary<string, string>
        {
            ["MarketId"] = fill.MarketId.ToString(), ["MarketName"] = market.Info.Name, ["TradeDateTimeUtc"] = Text(fill.Time), ["RequestId"] = "",
            ["ClientAccountId"] = account.ClientAccountId.ToString(), ["PositionId"] = positionId.ToString(), ["FillQuantity"] = Text(quantity),
            ["PositionDirectionId"] = ((int)PositionDirectionOf(direction)).ToString(), ["CurrencyId"] = market.Info.MarketCurrencyId.ToString(),
            ["FillPrice"] = Text(price), ["Tax"] = "0", ["Commission"] = "0", ["FillActionType"] = ((int)action).ToString(),
        });
    }

    private static PositionDirection PositionDirectionOf(Direction direction) => direction == Direction.Buy ? PositionDirection.Long : PositionDirection.Short;

    private static OrderDirectionType DirectionV2(Direction direction) => direction == Direction.Buy ? OrderDirectionType.Buy : OrderDirectionType.Sell;

    /// <summary>A stop or limit order waiting at its trigger price (attached to a position when it has a parent).</summary>
    public ApiTradeOrderResponseDTO PlaceOrder(Account account, NewStopLimitOrderRequestDTO request, OrderType type)
    {
        lock (_lock)
        {
            if (FindMarket(request.MarketId) == null || !account.TradingAccountIds.Contains(request.TradingAccountId) || request.Quantity <= 0 || request.TriggerPrice == null)
                return Refusal("unknown market or trading account, no quantity or no trigger price");
            var order = AddOrder(account, request, type, null);
            SetIfDone(account, order, request.IfDone);
            PublishAccount(account);
            return Reply(order);
        }
    }

    private static ApiTradeOrderResponseDTO Reply(Order order) => new()
    {
        Status = Accepted, StatusReason = (int)OrderStatusReasonCode.Normal, OrderId = order.OrderId, Actions = new(),
        Orders = [new ApiOrderResponseDTO { OrderId = order.OrderId, Status = (int)order.Status, StatusReason = (int)OrderStatusReasonCode.Normal, Price = order.TriggerPrice, Quantity = order.Quantity }],
    };

    private Order AddOrder(Account account, NewStopLimitOrderRequestDTO request, OrderType type, int? parentOrderId, OrderStatus status = OrderStatus.Accepted)
    {
        var order = new Order
        {
            OrderId = NextId(), MarketId = request.MarketId, TradingAccountId = request.TradingAccountId, ParentOrderId = parentOrderId,
            Direction = request.Direction, Quantity = request.Quantity, OriginalQuantity = request.Quantity, TriggerPrice = request.TriggerPrice ?? 0,
            Type = type, Status = status, Applicability = request.Applicability, Expiry = request.ExpiryDateTimeUTC,
            Guaranteed = request.Guaranteed, Created = DateTime.UtcNow, Changed = DateTime.UtcNow,
        };
        account.Orders.Add(order);
        PublishOrder(account, order);
        return order;
    }

    /// <summary>The order type a new stop/limit request means: a limit when its trigger is on the better side of the price
    /// (below the offer for a buy, above the bid for a sell), else a stop.</summary>
    public OrderType StopOrLimit(NewStopLimitOrderRequestDTO request)
    {
        var market = FindMarket(request.MarketId);
        if (market == null || request.TriggerPrice == null)
            return OrderType.Limit;
        return request.Direction == Direction.Buy == request.TriggerPrice < market.Mid ? OrderType.Limit : OrderType.Stop;
    }

    /// <summary>An order's if-done stop and limit wait (pending) on it until it fills; the legs a request names replace the order's.</summary>
    private void SetIfDone(Account account, Order order, ApiIfDoneDTO[] ifDone)
    {
        foreach (var (leg, type) in (ifDone ?? []).SelectMany(i => new[] { (i.Stop, OrderType.Stop), (i.Limit, OrderType.Limit) }).Where(l => l.Item1 != null))
        {
            foreach (var old in PendingLegs(account, order).Where(o => o.Type == type).ToList())
                SetOrderStatus(account, old, OrderStatus.Cancelled);
            if (leg.TriggerPrice != null)
                AddOrder(account, new NewStopLimitOrderRequestDTO
                {
                    MarketId = order.MarketId, Direction = Opposite(order.Direction), Quantity = order.Quantity, TradingAccountId = order.TradingAccountId,
                    TriggerPrice = leg.TriggerPrice, Guaranteed = leg.Guaranteed, Applicability = leg.Applicability, ExpiryDateTimeUTC = leg.ExpiryDateTimeUTC,
                }, type, order.OrderId, OrderStatus.Pending);
        }
    }

    private static List<Order> PendingLegs(Account account, Order order) =>
        account.Orders.Where(o => o.ParentOrderId == order.OrderId && o.Status == OrderStatus.Pending).ToList();

    /// <summary>An order's pending stop and limit as the if-done legs of a request or reply.</summary>
    private ApiIfDoneDTO IfDoneOf(Account account, List<Order> legs) => new()
    {
        Stop = legs.Where(l => l.Type == OrderType.Stop).Select(l => StopLimit(account, l)).FirstOrDefault(),
        Limit = legs.Where(l => l.Type == OrderType.Limit).Select(l => StopLimit(account, l)).FirstOrDefault(),
    };

    public ApiTradeOrderResponseDTO UpdateOrder(Account account, NewStopLimitOrderRequestDTO request)
    {
        lock (_lock)
        {
            var order = account.Orders.FirstOrDefault(o => o.OrderId == request.OrderId && o.Status == OrderStatus.Accepted);
            if (order == null)
                return Refusal("no such active order");
            order.Quantity = order.OriginalQuantity = request.Quantity > 0 ? request.Quantity : order.Quantity;
            order.TriggerPrice = request.TriggerPrice ?? order.TriggerPrice;
            order.Applicability = request.Applicability ?? order.Applicability;
            order.Expiry = request.ExpiryDateTimeUTC;
            order.Guaranteed = request.Guaranteed;
            order.Changed = DateTime.UtcNow;
            SetIfDone(account, order, request.IfDone);
            PublishOrder(account, order);
            PublishAccount(account);
            return Reply(order);
        }
    }

    public ApiTradeOrderResponseDTO CancelOrder(Account account, int orderId)
    {
        lock (_lock)
        {
            var order = account.Orders.FirstOrDefault(o => o.OrderId == orderId && o.Status == OrderStatus.Accepted);
            if (order == null)
                return Refusal("no such active order");
            foreach (var leg in PendingLegs(account, order).Append(order))
                SetOrderStatus(account, leg, OrderStatus.Cancelled);
            PublishAccount(account);
            return Reply(order);
        }
    }

    /// <summary>Changes a position's attached stop and limit (the update-trade request): the legs it names replace the present ones.</summary>
    public ApiTradeOrderResponseDTO UpdateTrade(Account account, UpdateTradeOrderRequestDTO request)
    {
        lock (_lock)
        {
            var position = account.Positions.FirstOrDefault(p => p.OrderId == request.OrderId);
            if (position == null)
                return Refusal("no such position");
            foreach (var ifDone in request.IfDone ?? [])
                foreach (var (leg, type) in new[] { (ifDone.Stop, OrderType.Stop), (ifDone.Limit, OrderType.Limit) }.Where(l => l.Item1 != null))
                {
                    foreach (var old in account.Orders.Where(o => o.ParentOrderId == position.OrderId && o.Type == type && o.Status == OrderStatus.Accepted).ToList())
                        SetOrderStatus(account, old, OrderStatus.Cancelled);
                    if (leg.TriggerPrice != null)
                        AddOrder(account, new NewStopLimitOrderRequestDTO
                        {
                            MarketId = position.MarketId, Direction = Opposite(position.Direction), Quantity = position.Quantity, TradingAccountId = position.TradingAccountId,
                            TriggerPrice = leg.TriggerPrice, Guaranteed = leg.Guaranteed, Applicability = leg.Applicability, ExpiryDateTimeUTC = leg.ExpiryDateTimeUTC,
                        }, type, position.OrderId);
                }
            position.Changed = DateTime.UtcNow; // the trade's row changes with its stop and limit
            PublishPosition(account, position);
            PublishAccount(account);
            return new ApiTradeOrderResponseDTO { Status = Accepted, StatusReason = (int)OrderStatusReasonCode.Normal, OrderId = position.OrderId, Orders = new(), Actions = new() };
        }
    }

    /// <summary>A waiting order whose trigger the price reaches (a limit at or better than its price, a stop at or worse; buys watch the
    /// offer, sells the bid) becomes a trade of its quantity.</summary>
    private void TriggerOrders(Market market)
    {
        foreach (var account in _accounts.Values)
            foreach (var order in account.Orders.Where(o => o.MarketId == market.Info.MarketId && o.Status == OrderStatus.Accepted).ToList())
            {
                var price = order.Direction == Direction.Buy ? market.Offer : market.Bid;
                var reached = order.Type == OrderType.Limit
                    ? order.Direction == Direction.Buy ? price <= order.TriggerPrice : price >= order.TriggerPrice
                    : order.Direction == Direction.Buy ? price >= order.TriggerPrice : price <= order.TriggerPrice;
                if (!reached)
                    continue;
                SetOrderStatus(account, order, OrderStatus.Triggered);
                var legs = PendingLegs(account, order);
                Trade(account, new NewTradeOrderRequestDTO
                {
                    MarketId = order.MarketId, Direction = order.Direction, Quantity = order.Quantity, TradingAccountId = order.TradingAccountId,
                    IfDone = [IfDoneOf(account, legs)],
                });
                foreach (var leg in legs)
                    SetOrderStatus(account, leg, OrderStatus.Cancelled);
            }
    }

    private void SetOrderStatus(Account account, Order order, OrderStatus status)
    {
        order.Status = status;
        order.Changed = DateTime.UtcNow;
        PublishOrder(account, order);
    }

    /// <summary>The margin and cash a trade would leave, without placing it.</summary>
    public ApiSimulateTradeOrderResponseDTO Simulate(Account account, NewTradeOrderRequestDTO request)
    {
        lock (_lock)
        {
            var market = FindMarket(request.MarketId);
            var (cash, _, margin) = Totals(account);
            if (market == null || request.Quantity <= 0)
                return new ApiSimulateTradeOrderResponseDTO { Status = Refused, StatusReason = (int)OrderStatusReasonCode.Normal, CurrencyId = account.CurrencyId, Orders = [] };
            var sameSide = account.Positions.Where(p => p.MarketId == request.MarketId && p.TradingAccountId == request.TradingAccountId)
                .Sum(p => p.Direction == request.Direction ? p.Quantity : -p.Quantity);
            var after = Math.Abs(sameSide + request.Quantity) - Math.Abs(sameSide);
            var added = after * market.Mid * market.Seed.MarginFactor * Rate(market.Info.MarketCurrencyId, account.CurrencyId);
            return new ApiSimulateTradeOrderResponseDTO
            {
                Status = Accepted, StatusReason = (int)OrderStatusReasonCode.Normal, ActualCash = cash, SimulatedCash = cash, ActualTotalMarginRequirement = margin,
                SimulatedTotalMarginRequirement = margin + added, CurrencyId = account.CurrencyId,
                Orders = [new ApiSimulateOrderResponseDTO { Status = Accepted, StatusReason = (int)OrderStatusReasonCode.Normal }],
            };
        }
    }

    /// <summary>V2 orders: market orders trade now (a position id closes that position), limit and stop orders wait, a request for quote
    /// is quoted and a trade against it trades (Store.Rfq); a simulation only
    /// streams what the order would cost.</summary>
    public ApiPlaceOrderResponseDTO PlaceOrderV2(Account account, OrderV2RequestDTO request)
    {
        var requestId = request.TransactionId ?? Guid.NewGuid();
        foreach (var item in request.Orders ?? [])
        {
            var tradingAccountId = item.TradingAccountId ?? account.TradingAccountIds.First();
            if (item.ExecutionPolicyId == ExecutionPolicyType.TradeAgainstQuote && !request.Simulation)
            {
                var (quoted, quote) = TradeAgainstQuote(account, item.OrderId);
                if (quoted.Status != Accepted)
                    return new ApiPlaceOrderResponseDTO { RequestId = requestId, Status = PlaceOrderStatus.Failure, Reason = quoted.ErrorMessage };
                PublishOrderV2(account, quote.Market, quote.Direction, quote.Quantity, quote.Price, quoted.OrderId,
                    TradeStatusV2(account, quote.TradingAccountId), requestId, ExecutionPolicyType.TradeAgainstQuote);
                continue;
            }
            if (item.OrderId is { } orderId && !request.Simulation && item.ExecutionPolicyId != ExecutionPolicyType.TradeAgainstQuote)
            {
                // An order id names a waiting order (a trade against a quote names its quote): quantity 0 cancels it, else it is amended (its update carries the request's id).
                Locked(() => account.Orders.Where(o => o.OrderId == orderId).Select(o => o.TransactionId = requestId).ToList());
                var changed = item.Quantity == 0 ? CancelOrder(account, (int)orderId) : UpdateOrder(account, new NewStopLimitOrderRequestDTO
                    { OrderId = (int)orderId, Quantity = item.Quantity ?? 0, TriggerPrice = item.Level, ExpiryDateTimeUTC = item.ExpiryDateTimeUtc });
                if (changed.Status != Accepted)
                    return new ApiPlaceOrderResponseDTO { RequestId = requestId, Status = PlaceOrderStatus.Failure, Reason = changed.ErrorMessage };
                continue;
            }
            var market = FindMarket(item.MarketId ?? 0);
            var direction = item.OrderDirectionId == OrderDirectionType.Sell ? Direction.Sell : Direction.Buy;
            if (item.PositionId is { } positionId && Locked(() => account.Positions.FirstOrDefault(p => p.OrderId == positionId)) is { } toClose)
            {
                market = FindMarket(toClose.MarketId);
                direction = Opposite(toClose.Direction);
                item.Quantity ??= toClose.Quantity;
            }
            if (market == null || !(item.Quantity > 0))
                return new ApiPlaceOrderResponseDTO { RequestId = requestId, Status = PlaceOrderStatus.Failure, Reason = "unknown market or no quantity" };
            if (request.Simulation)
            {
                // A simulated stop or limit order reads as pending and is valued at its level, a simulated market order as inactive at the price (the tickets' readings).
                var simulatedOrder = item.OrderTypeId is OrderV2Type.Limit or OrderV2Type.Stop;
                PublishSimulation(account, market, direction, item.Quantity.Value, requestId,
                    simulatedOrder ? FenvaRex.Domain.Enums.OrderStatus.Pending : FenvaRex.Domain.Enums.OrderStatus.Inactive, simulatedOrder ? item.Level : null);
                continue;
            }
            if (item.ExecutionPolicyId == ExecutionPolicyType.RequestForQuote)
            {
                RequestQuote(account, market, direction, item.Quantity.Value, tradingAccountId, requestId);
                continue;
            }
            var trade = new NewTradeOrderRequestDTO
            {
                MarketId = market.Info.MarketId, Direction = direction, Quantity = item.Quantity.Value, TradingAccountId = tradingAccountId,
                PositionMethodId = item.PositionMethodId ?? 0,
            };
            var isOrder = item.OrderTypeId is OrderV2Type.Limit or OrderV2Type.Stop && item.Level is not null;
            var reply = isOrder && item.Level is { } level
                ? PlaceOrder(account, new NewStopLimitOrderRequestDTO
                {
                    MarketId = trade.MarketId, Direction = direction, Quantity = trade.Quantity, TradingAccountId = tradingAccountId, TriggerPrice = level,
                    ExpiryDateTimeUTC = item.ExpiryDateTimeUtc,
                }, item.OrderTypeId == OrderV2Type.Stop ? OrderType.Stop : OrderType.Limit)
                : Trade(account, trade);
            if (reply.Status != Accepted)
                return new ApiPlaceOrderResponseDTO { RequestId = requestId, Status = PlaceOrderStatus.Failure, Reason = reply.ErrorMessage };
            PublishOrderV2(account, market, direction, trade.Quantity, isOrder ? item.Level.Value : direction == Direction.Buy ? market.Offer : market.Bid,
                reply.OrderId, isOrder ? FenvaRex.Domain.Enums.OrderStatus.WorkingOrders : item.PositionId != null ? FenvaRex.Domain.Enums.OrderStatus.Filled
                    : TradeStatusV2(account, tradingAccountId), requestId, item.ExecutionPolicyId ?? (isOrder ? ExecutionPolicyType.Balance : ExecutionPolicyType.MarketOrder),
                type: isOrder ? item.OrderTypeId.Value : OrderV2Type.Market);
            // A working order then shows, a moment later, as any waiting order does (Live), under the request's id.
            if (isOrder)
                Task.Delay(QuoteDelay).ContinueWith(_ => Locked(() => account.Orders.Where(o => o.OrderId == reply.OrderId && o.Status == OrderStatus.Accepted)
                    .Select(o => { o.TransactionId = requestId; PublishOrder(account, o); return o; }).ToList()));
        }
        return new ApiPlaceOrderResponseDTO { RequestId = requestId, Status = PlaceOrderStatus.Success };
    }

    private void PublishSimulation(Account account, Market market, Direction direction, decimal quantity, Guid requestId, FenvaRex.Domain.Enums.OrderStatus status, decimal? level = null)
    {
        var price = level ?? (direction == Direction.Buy ? market.Offer : market.Bid);
        // Figures in the account's currency (at the FX mids); a market in another currency adds the FX conversion charge.
        var value = Math.Round(price * quantity * Rate(market.Info.MarketCurrencyId, account.CurrencyId), 2);
        var fxConversion = market.Info.MarketCurrencyId == account.CurrencyId ? 0 : Math.Round(value * FxConversionFee, 2);
        Publish("ORDERS_SIMULATED_V2", $"ID.{account.ClientAccountId}", new Dictionary<string, string>
        {
            ["market_id"] = market.Info.MarketId.ToString(), ["order_direction_id"] = ((int)DirectionV2(direction)).ToString(), ["quantity"] = Text(quantity),
            ["commission"] = "0", ["tax"] = "0", ["request_id"] = requestId.ToString(), ["client_account_id"] = account.ClientAccountId.ToString(),
            ["order_reason_id"] = "1", ["reason_text"] = "", ["status_id"] = ((int)status).ToString(), ["transaction_id"] = requestId.ToString(),
            ["level"] = Text(price), ["total_value"] = Text(value + fxConversion), ["order_value"] = Text(value), ["fx_conversion"] = Text(fxConversion),
        });
    }

    // ---- stream rows after a change ----

    private void PublishAccount(Account account) => Publish("CLIENTACCOUNTMARGIN", $"ID.{account.ClientAccountId}", MarginRow(account));

    private void PublishPosition(Account account, Position position)
    {
        var market = FindMarket(position.MarketId);
        var item = $"ID.{account.ClientAccountId}";
        Publish("ORDERS", item, V1Row(account, position.OrderId, market, position.Direction, position.Quantity, position.Quantity, position.Price,
            position.Quantity == 0 ? OrderStatus.Closed : OrderStatus.Open, OrderType.Trade, position.TradingAccountId, position.Changed, position.Opened));
        Publish("POSITIONS_V2", item, new Dictionary<string, string>
        {
            ["market_id"] = market.Info.MarketId.ToString(), ["market_name"] = market.Info.Name, ["direction_id"] = ((int)PositionDirectionOf(position.Direction)).ToString(),
            ["quantity"] = Text(position.Quantity), ["currency_id"] = market.Info.MarketCurrencyId.ToString(), ["original_price"] = Text(position.Price),
            ["position_id"] = position.OrderId.ToString(), ["date_opened_utc"] = IsoText(position.Opened), ["client_account_id"] = account.ClientAccountId.ToString(),
            ["book_cost"] = Text(position.Price * position.Quantity),
        });
        Publish("TRADEMARGIN", item, new Dictionary<string, string>
        {
            ["ClientAccountId"] = account.ClientAccountId.ToString(), ["DirectionId"] = ((int)position.Direction).ToString(),
            ["MarginRequirementConverted"] = Text(Math.Round(Margin(account, position), 2)), ["MarginRequirementConvertedCurrencyId"] = account.CurrencyId.ToString(),
            ["MarginRequirementConvertedCurrencyISOCode"] = account.Currency, ["MarketId"] = market.Info.MarketId.ToString(),
            ["MarketTypeId"] = ((int)(market.Info.MarketTypeId ?? 0)).ToString(), ["Multiplier"] = "1", ["OrderId"] = position.OrderId.ToString(),
            ["OTEConverted"] = Text(Math.Round(OpenTradeEquity(account, position), 2)), ["OTEConvertedCurrencyId"] = account.CurrencyId.ToString(),
            ["OTEConvertedCurrencyISOCode"] = account.Currency, ["PriceCalculatedAt"] = Text(ClosingPrice(market, position.Direction)),
            ["PriceTakenAt"] = Text(position.Price), ["Quantity"] = Text(position.Quantity),
        });
    }

    /// <summary>A stop/limit order's rows (V1 and V2); on the V2 row its execution policy is Balance: it works in the market until it fills,
    /// a waiting order reads Live, as in the V2 orders list, and a triggered one Filled (it leaves the list).</summary>
    private void PublishOrder(Account account, Order order)
    {
        var market = FindMarket(order.MarketId);
        var item = $"ID.{account.ClientAccountId}";
        Publish("ORDERS", item, V1Row(account, order.OrderId, market, order.Direction, order.Quantity, order.OriginalQuantity, order.TriggerPrice, order.Status,
            order.Type, order.TradingAccountId, order.Changed, order.Created));
        Publish("ORDERS_V2", item, new Dictionary<string, string>
        {
            ["market_id"] = market.Info.MarketId.ToString(), ["market_name"] = market.Info.Name, ["order_direction_id"] = ((int)DirectionV2(order.Direction)).ToString(),
            ["order_type_id"] = ((int)(order.Type == OrderType.Stop ? OrderV2Type.Stop : OrderV2Type.Limit)).ToString(), ["quantity"] = Text(order.Quantity),
            ["level"] = Text(order.TriggerPrice), ["order_expiry_id"] = ((int)(order.Expiry == null ? OrderExpiryType.GTC : OrderExpiryType.GTT)).ToString(),
            ["execution_policy_id"] = ((int)ExecutionPolicyType.Balance).ToString(), ["expiry_date_time_utc"] = order.Expiry is { } expiry ? IsoText(expiry) : "",
            ["order_id"] = order.OrderId.ToString(), ["status_id"] = (order.Status switch { OrderStatus.Accepted => (int)global::FenvaRex.Domain.Enums.OrderStatus.Live,
                OrderStatus.Triggered => (int)global::FenvaRex.Domain.Enums.OrderStatus.Filled, _ => (int)order.Status }).ToString(), ["currency_id"] = market.Info.MarketCurrencyId.ToString(),
            ["original_quantity"] = Text(order.OriginalQuantity), ["request_id"] = "", ["client_account_id"] = account.ClientAccountId.ToString(), ["tax"] = "0",
            ["commission"] = "0", ["reason_text"] = "", ["order_reason_id"] = "1", ["fx_conversion_charge"] = "0", ["transaction_id"] = order.TransactionId.ToString(), ["fill_level"] = "",
            ["version"] = "1", ["request_type_id"] = ((int)(order.Status == OrderStatus.Cancelled ? ExecutionVenueRequestType.CancelOrder : ExecutionVenueRequestType.PlaceOrder)).ToString(),
            ["total_value"] = Text(order.TriggerPrice * order.Quantity), ["order_value"] = Text(order.TriggerPrice * order.Quantity),
            ["last_changed_date_time_utc"] = IsoText(order.Changed),
        });
    }

    private static Dictionary<string, string> V1Row(Account account, int orderId, Market market, Direction direction, decimal quantity, decimal originalQuantity,
        decimal price, OrderStatus status, OrderType type, int tradingAccountId, DateTime changed, DateTime created) => new()
    {
        ["AutoRollover"] = "False", ["ClientAccountId"] = account.ClientAccountId.ToString(), ["CurrencyId"] = market.Info.MarketCurrencyId.ToString(),
        ["CurrencyISO"] = market.Info.MarketSizesCurrencyCode ?? "", ["Direction"] = ((int)direction).ToString(), ["LastChangedTime"] = Text(changed),
        ["MarketId"] = market.Info.MarketId.ToString(), ["OpenPrice"] = Text(price), ["OrderId"] = orderId.ToString(), ["OriginalLastChangedDateTime"] = Text(created),
        ["OriginalQuantity"] = Text(originalQuantity), ["PositionMethodId"] = ((int)PositionMethod.LongOrShortOnly).ToString(), ["Quantity"] = Text(quantity),
        ["ReasonId"] = ((int)OrderStatusReasonCode.Normal).ToString(), ["Status"] = status.ToString(), ["TradingAccountId"] = tradingAccountId.ToString(),
        ["Type"] = ((int)type).ToString(),
    };
}
