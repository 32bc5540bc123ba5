// Stand-in for the trading servers: requests for quote on V2 orders. A request is answered on the ORDERS_V2 stream: submitted at once,
// then, QuoteDelay later (the app's stream keeps one update per order in each of its cycles), working with the quote: the price for its
// direction then, valid QuoteSeconds. Trading against a live quote trades its market, direction and quantity at its price; an unknown or expired
// quote is refused. Each V2 request is answered by an ORDERS_V2 row under its transaction id: a waiting order as working orders, a
// closing trade as filled, an opening trade as accepted (on a cash-equity account as open position), as each ticket reads them.
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using AppOrderStatus = FenvaRex.Domain.Enums.OrderStatus;

namespace FenvaRex.Backend;

public sealed partial class Store
{
    public const int QuoteSeconds = 10;
    private static readonly TimeSpan QuoteDelay = TimeSpan.FromSeconds(1);

    private sealed record Quote(long OrderId, Account Account, Market Market, Direction Direction, decimal Quantity, decimal Price,
        int TradingAccountId, DateTime Expiry, Guid TransactionId);

    private readonly Dictionary<long, Quote> _quotes = new();

    private void RequestQuote(Account account, Market market, Direction direction, decimal quantity, int tradingAccountId, Guid transactionId)
    {
        var orderId = NextId();
        Quote Make() => new(orderId, account, market, direction, quantity, direction == Direction.Buy ? market.Offer : market.Bid,
            tradingAccountId, DateTime.UtcNow.AddSeconds(QuoteSeconds), transactionId);
        PublishQuote(Make(), AppOrderStatus.Submitted);
        Task.Delay(QuoteDelay).ContinueWith(_ =>
        {
            var quote = Locked(() => _quotes[orderId] = Make());
            PublishQuote(quote, AppOrderStatus.Working);
        });
    }

    private (ApiTradeOrderResponseDTO Reply, Quote Quote) TradeAgainstQuote(Account account, long? quoteId)
    {
        var quote = Locked(() => quoteId is { } id && _quotes.Remove(id, out var found) && found.Account == account ? found : null);
        if (quote == null || quote.Expiry < DateTime.UtcNow)
            return (Refusal("unknown or expired quote"), null);
        return (Trade(account, new NewTradeOrderRequestDTO
        {
            MarketId = quote.Market.Info.MarketId, Direction = quote.Direction, Quantity = quote.Quantity, TradingAccountId = quote.TradingAccountId,
        }, quote.Price), quote);
    }

    private void PublishQuote(Quote quote, AppOrderStatus status) => PublishOrderV2(quote.Account, quote.Market, quote.Direction, quote.Quantity,
        quote.Price, quote.OrderId, status, quote.TransactionId, ExecutionPolicyType.RequestForQuote, quote.Expiry);

    /// <summary>The ORDERS_V2 row that answers a V2 request (under its transaction id; a market order unless a stop/limit type is given). The app's V2 statuses past the API's numbers
    /// (submitted, working, filled, open position, working orders) go as the app numbers them.</summary>
    private void PublishOrderV2(Account account, Market market, Direction direction, decimal quantity, decimal price, long orderId,
        AppOrderStatus status, Guid transactionId, ExecutionPolicyType policy, DateTime? expiry = null, OrderV2Type type = OrderV2Type.Market) =>
        Publish("ORDERS_V2", $"ID.{account.ClientAccountId}", new Dictionary<string, string>
        {
            ["market_id"] = market.Info.MarketId.ToString(), ["market_name"] = market.Info.Name,
            ["order_direction_id"] = ((int)DirectionV2(direction)).ToString(), ["order_type_id"] = ((int)type).ToString(),
            ["quantity"] = Text(quantity), ["original_quantity"] = Text(quantity), ["level"] = Text(price),
            ["execution_policy_id"] = ((int)policy).ToString(), ["expiry_date_time_utc"] = expiry is { } e ? IsoText(e) : "",
            ["order_id"] = orderId.ToString(), ["status_id"] = ((int)status).ToString(), ["currency_id"] = market.Info.MarketCurrencyId.ToString(),
            ["request_id"] = transactionId.ToString(), ["transaction_id"] = transactionId.ToString(), ["client_account_id"] = account.ClientAccountId.ToString(),
            ["tax"] = "0", ["commission"] = "0", ["fx_conversion_charge"] = "0", ["reason_text"] = "", ["order_reason_id"] = "1", ["version"] = "1",
            ["request_type_id"] = ((int)ExecutionVenueRequestType.PlaceOrder).ToString(), ["total_value"] = Text(price * quantity),
            ["order_value"] = Text(price * quantity), ["last_changed_date_time_utc"] = IsoText(DateTime.UtcNow), ["fill_level"] = "",
        });

    private AppOrderStatus TradeStatusV2(Account account, int tradingAccountId) =>
        account.User.Account.TradingAccounts.FirstOrDefault(t => t.TradingAccountId == tradingAccountId)?.TradingAccountType == "Cash Equity"
            ? AppOrderStatus.OpenPosition : AppOrderStatus.Accepted;
}
