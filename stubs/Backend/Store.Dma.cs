// Stand-in for the trading servers: direct market access (DMA) orders. A market order fills at once (as a trade), a limit or stop-limit
// order waits until cancelled; each change is an execution report, sent on the GTXORDERS stream.
using System.Globalization;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using AccountDirection = SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums.Direction;

namespace FenvaRex.Backend;

public sealed partial class Store
{
    private readonly List<ExecutionReport> _dmaOrders = new();

    public ExecutionReport PlaceDmaOrder(Account account, DMAOrder order)
    {
        lock (_lock)
        {
            var market = FindMarket(order.MarketId);
            var report = new ExecutionReport
            {
                TradingAccountId = order.TradingAccountId, ClientOrderId = order.ClientOrderId ?? Guid.NewGuid().ToString("N"), OrderId = NextId().ToString(),
                MarketId = order.MarketId, Symbol = market?.Info.MobileShortName, Direction = order.Direction, OrderType = order.OrderType,
                OrderQuantity = order.Quantity, Price = order.Price, StopPrice = order.StopPrice, TimeInForce = order.TimeInForce, ExpireDateTime = order.ExpireDateTime,
                ExpireTimeMs = order.ExpireTimeMs, PositionMethodId = order.PositionMethodId, LeavesQuantity = order.Quantity, TransactionDateTime = DateTime.UtcNow,
                OrderStatus = OrderStatus.New, ExecType = ExecType.New,
            };
            _dmaOrders.Add(report);
            if (market == null || order.Quantity <= 0 || !account.TradingAccountIds.Contains(order.TradingAccountId))
                (report.OrderStatus, report.ExecType, report.Text) = (OrderStatus.Rejected, ExecType.Rejected, "unknown market or trading account, or no quantity");
            else if (order.OrderType == OrderType.Market)
            {
                var trade = Trade(account, new NewTradeOrderRequestDTO
                {
                    MarketId = order.MarketId, Direction = order.Direction == Direction.Buy ? AccountDirection.Buy : AccountDirection.Sell, Quantity = order.Quantity,
                    TradingAccountId = order.TradingAccountId, PositionMethodId = order.PositionMethodId ?? 0,
                });
                if (trade.Status == Accepted)
                {
                    var price = trade.Orders[0].Price ?? 0;
                    (report.OrderStatus, report.ExecType, report.LastPrice, report.AveragePrice) = (OrderStatus.Filled, ExecType.Trade, price, price);
                    (report.LastQuantity, report.CumulativeQuantity, report.LeavesQuantity) = (order.Quantity, order.Quantity, 0);
                }
                else
                    (report.OrderStatus, report.ExecType, report.Text) = (OrderStatus.Rejected, ExecType.Rejected, trade.ErrorMessage);
            }
            PublishDma(account, report);
            return report;
        }
    }

    public ExecutionReport CancelDmaOrder(Account account, DMACancelOrderRequestDTO request)
    {
        lock (_lock)
        {
            var report = FindDmaOrder(request.TradingAccountId, request.ClientOrderId ?? request.CancelClientOrderId);
            if (report is not { OrderStatus: OrderStatus.New })
                return null;
            (report.OrderStatus, report.ExecType, report.TransactionDateTime) = (OrderStatus.Canceled, ExecType.Canceled, DateTime.UtcNow);
            PublishDma(account, report);
            return report;
        }
    }

    public ExecutionReport FindDmaOrder(int tradingAccountId, string clientOrderId) =>
        Locked(() => _dmaOrders.FirstOrDefault(o => o.TradingAccountId == tradingAccountId && o.ClientOrderId == clientOrderId));

    /// <summary>Active (waiting) or past DMA orders of a trading account; past ones changed since <paramref name="fromMs"/> (Unix ms).</summary>
    public List<ExecutionReport> DmaOrders(int tradingAccountId, bool active, long fromMs = 0) => Locked(() => _dmaOrders
        .Where(o => o.TradingAccountId == tradingAccountId && (o.OrderStatus == OrderStatus.New) == active)
        .Where(o => active || new DateTimeOffset(o.TransactionDateTime).ToUnixTimeMilliseconds() >= fromMs).ToList());

    /// <summary>A close: the request names the positions' direction (the app's close position action sends the direction of the
    /// positions it closes); a trade in the other direction for the quantity asked closes them.</summary>
    public ApiTradeOrderResponseDTO CloseDma(Account account, DMACloseTradeRequestDTO request) =>
        Trade(account, new NewTradeOrderRequestDTO
        {
            MarketId = request.MarketId, Quantity = request.Quantity, TradingAccountId = request.TradingAccountId, Reference = request.Reference,
            Direction = Enum.TryParse<AccountDirection>(request.Direction, true, out var direction) && direction == AccountDirection.Sell
                ? AccountDirection.Buy : AccountDirection.Sell,
        });

    /// <summary>A DMA order's status reason: Normal, or none (0) for a rejected order or none found (OrderStatusReasonCode names no refusal).</summary>
    public static int StatusReason(ExecutionReport report) =>
        report is null or { OrderStatus: OrderStatus.Rejected } ? 0 : (int)global::FenvaRex.Domain.Enums.OrderStatusReasonCode.Normal;

    private static string Member<T>(T value) where T : Enum =>
        typeof(T).GetField(value.ToString())?.GetCustomAttributes(typeof(EnumMemberAttribute), false).OfType<EnumMemberAttribute>().FirstOrDefault()?.Value ?? value.ToString();

    private void PublishDma(Account account, ExecutionReport r) =>
        Publish("GTXORDERS", $"ID.{account.ClientAccountId}", new Dictionary<string, string>
        {
            ["Price"] = r.Price is { } price ? Text(price) : "", ["Symbol"] = r.Symbol ?? "", ["Text"] = r.Text ?? "", ["AveragePrice"] = Text(r.AveragePrice),
            ["BuySell"] = Member(r.Direction), ["CumulativeQty"] = Text(r.CumulativeQuantity), ["ExecType"] = Member(r.ExecType), ["LastPrice"] = Text(r.LastPrice),
            ["LastQty"] = Text(r.LastQuantity), ["LeavesQty"] = Text(r.LeavesQuantity), ["MarketId"] = r.MarketId.ToString(), ["OrderId"] = r.OrderId,
            ["OrderQty"] = Text(r.OrderQuantity), ["OrderStatus"] = Member(r.OrderStatus), ["OrderType"] = Member(r.OrderType),
            ["StopPrice"] = r.StopPrice is { } stop ? Text(stop) : "", ["ClientOrderId"] = r.ClientOrderId, ["ExpireDateTime"] = r.ExpireDateTime is { } expiry ? Text(expiry) : "",
            ["ExpireTimeMs"] = r.ExpireTimeMs?.ToString(CultureInfo.InvariantCulture) ?? "", ["OrderRejectReason"] = r.OrderRejectReason.ToString(),
            ["StatusReasonId"] = StatusReason(r).ToString(), ["TimeInForce"] = Member(r.TimeInForce), ["TradingAccountId"] = r.TradingAccountId.ToString(),
            ["TransactionDateTime"] = Text(r.TransactionDateTime),
        });
}
