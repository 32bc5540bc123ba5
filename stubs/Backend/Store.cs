// Stand-in for the trading servers: the state of one run, seeded from the data file. Prices move on a timer; trades and orders change
// positions, orders and history; each change is published to the streaming server's subscribers (adapter, item, fields).
using System.Globalization;
using CurrencyCode = FenvaRex.Domain.Enums.CurrencyCode;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;

namespace FenvaRex.Backend;

public sealed partial class Store
{
    public sealed class Market
    {
        public MarketSeed Seed;
        public decimal Mid, Open, High, Low;
        public int Version, Direction;
        public DateTime Tick;
        public ApiMarketInformationDTO Info => Seed.Information;
        public decimal Bid => Math.Round(Mid - Seed.Spread / 2, Info.PriceDecimalPlaces ?? 4);
        public decimal Offer => Math.Round(Mid + Seed.Spread / 2, Info.PriceDecimalPlaces ?? 4);
    }

    public sealed class Position
    {
        public int OrderId, MarketId, TradingAccountId;
        public Direction Direction;
        public decimal Quantity, Price;
        public DateTime Opened, Changed;
    }

    public sealed class Order
    {
        public int OrderId, MarketId, TradingAccountId;
        public int? ParentOrderId;
        public Direction Direction;
        public decimal Quantity, OriginalQuantity, TriggerPrice;
        public OrderType Type;
        public OrderStatus Status;
        public string Applicability;
        public DateTime? Expiry;
        public bool Guaranteed;
        public DateTime Created, Changed;
        /// <summary>The V2 request that last changed the order (its updates carry it).</summary>
        public Guid TransactionId = Guid.NewGuid();
    }

    public sealed class Fill
    {
        public int OrderId, MarketId, TradingAccountId, PositionId;
        public Direction Direction;
        public decimal Quantity, Price;
        public decimal? RealisedPnl;
        public FillPositionActionType Action;
        public int[] OpeningOrderIds = [];
        public DateTime Time;
    }

    public sealed class Account
    {
        public UserSeed User;
        public int ClientAccountId, CurrencyId;
        public string Currency;
        public decimal Cash;
        public readonly List<Position> Positions = new();
        public readonly List<Order> Orders = new();
        public readonly List<Fill> Fills = new();
        public readonly List<ApiClientAccountWatchlistDTO> Watchlists = new();
        public readonly List<AlertDTO> Alerts = new();
        public readonly Dictionary<string, string> ClientPreferences = new();
        public IEnumerable<int> TradingAccountIds =>
            User.Account.TradingAccounts.Where(t => t.ClientAccountId == ClientAccountId).Select(t => t.TradingAccountId);
    }

    private readonly object _lock = new();
    private readonly Random _random = new(13);
    private readonly Dictionary<int, Market> _markets;
    private readonly Dictionary<int, Account> _accounts = new();
    private int _nextId = 1000;

    public Store(Seed seed)
    {
        Seed = seed;
        if (CurrencyId("JPY") != (int)CurrencyCode.JYE)
            throw new InvalidDataException($"JPY's id in the data file must be the app's CurrencyCode.JYE ({(int)CurrencyCode.JYE})");
        var now = DateTime.UtcNow;
        _markets = seed.Markets.ToDictionary(m => m.Information.MarketId,
            m => new Market { Seed = m, Mid = m.Price, Open = m.Price, High = m.Price, Low = m.Price, Version = 1, Direction = 1, Tick = now });
        foreach (var user in seed.Users)
            foreach (var clientAccount in user.Account.ClientAccounts)
            {
                var account = new Account
                {
                    User = user, ClientAccountId = clientAccount.ClientAccountId, Currency = clientAccount.ClientAccountCurrency,
                    Cash = user.Cash.GetValueOrDefault(clientAccount.ClientAccountId),
                    CurrencyId = CurrencyId(clientAccount.ClientAccountCurrency),
                };
                foreach (var (name, marketIds) in user.Watchlists)
                    AddWatchlist(account, name, marketIds);
                _accounts[account.ClientAccountId] = account;
            }
    }

    public Seed Seed { get; }

    /// <summary>A row for the streaming server's subscribers: adapter, item, field values.</summary>
    public event Action<string, string, IReadOnlyDictionary<string, string>> Published;

    public UserSeed FindUser(string name) => Seed.Users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase));

    public Account FindAccount(int clientAccountId) => _accounts.GetValueOrDefault(clientAccountId);

    public Account AccountOf(UserSeed user) => _accounts[user.Account.ClientAccounts[0].ClientAccountId];

    public Account AccountOfTradingAccount(int tradingAccountId) =>
        _accounts.Values.FirstOrDefault(a => a.TradingAccountIds.Contains(tradingAccountId));

    public Market FindMarket(int marketId) => _markets.GetValueOrDefault(marketId);

    public IEnumerable<Market> Markets => _markets.Values;

    public int CurrencyId(string iso) => Seed.Currencies.FirstOrDefault(c => c.Description == iso)?.Id ?? 0;

    public string CurrencyIso(int id) => Seed.Currencies.FirstOrDefault(c => c.Id == id)?.Description;

    private int NextId() => Interlocked.Increment(ref _nextId);

    public T Locked<T>(Func<T> read)
    {
        lock (_lock)
            return read();
    }

    /// <summary>One price step: each market's mid takes a small random walk that keeps near the seeded price; subscribers get the new prices, and alerts the price
    /// crosses trigger, and so do the stop and limit orders it reaches.</summary>
    public void MovePrices()
    {
        lock (_lock)
        {
            foreach (var market in _markets.Values)
            {
                var step = (decimal)(_random.NextDouble() - 0.5) * 0.002m * market.Mid + (market.Seed.Price - market.Mid) * 0.05m;
                step = Math.Round(step, market.Info.PriceDecimalPlaces ?? 4);
                if (step == 0)
                    continue;
                market.Mid += step;
                market.Direction = step > 0 ? 1 : 0;
                market.High = Math.Max(market.High, market.Mid);
                market.Low = Math.Min(market.Low, market.Mid);
                market.Version++;
                market.Tick = DateTime.UtcNow;
                Publish("PRICES", $"ID.{market.Info.MarketId}", PriceRow(market));
                CheckAlerts(market);
                TriggerOrders(market);
            }
            Publish("HEARTBEAT", "HEARTBEAT", new Dictionary<string, string> { ["CurrentDate"] = Text(DateTime.UtcNow) });
            foreach (var account in _accounts.Values.Where(a => a.Positions.Count > 0))
                Publish("CLIENTACCOUNTMARGIN", $"ID.{account.ClientAccountId}", MarginRow(account));
        }
    }

    private void Publish(string adapter, string item, IReadOnlyDictionary<string, string> row) => Published?.Invoke(adapter, item, row);

    /// <summary>The rows a new subscription gets first: the current price of a market, the margin of a client account.</summary>
    public IReadOnlyDictionary<string, string> Snapshot(string adapter, string item)
    {
        if (!int.TryParse(item.StartsWith("ID.") ? item[3..] : item, out var id))
            return null;
        lock (_lock)
            return adapter switch
            {
                "PRICES" when FindMarket(id) is { } market => PriceRow(market),
                "CLIENTACCOUNTMARGIN" when FindAccount(id) is { } account => MarginRow(account),
                _ => null,
            };
    }

    // ---- values ----

    /// <summary>The rate that turns an amount in one currency into another, from the FX markets' mid prices (via USD when no market
    /// joins the two).</summary>
    public decimal Rate(int from, int to)
    {
        if (from == to || from == 0 || to == 0)
            return 1;
        foreach (var market in _markets.Values.Where(m => m.Seed.BaseCurrencyId != 0 && !m.Info.IsKnockout))
        {
            if (market.Seed.BaseCurrencyId == from && market.Info.MarketCurrencyId == to)
                return market.Mid;
            if (market.Seed.BaseCurrencyId == to && market.Info.MarketCurrencyId == from)
                return 1 / market.Mid;
        }
        var usd = CurrencyId("USD");
        return from != usd && to != usd ? Rate(from, usd) * Rate(usd, to) : 1;
    }

    public decimal ClosingPrice(Market market, Direction positionDirection) => positionDirection == Direction.Buy ? market.Bid : market.Offer;

    public decimal OpenTradeEquity(Account account, Position position)
    {
        var market = FindMarket(position.MarketId);
        var sign = position.Direction == Direction.Buy ? 1 : -1;
        return (ClosingPrice(market, position.Direction) - position.Price) * position.Quantity * sign * Rate(market.Info.MarketCurrencyId, account.CurrencyId);
    }

    public decimal Margin(Account account, Position position)
    {
        var market = FindMarket(position.MarketId);
        return position.Quantity * market.Mid * market.Seed.MarginFactor * Rate(market.Info.MarketCurrencyId, account.CurrencyId);
    }

    private static string Text(decimal value) => value.ToString(CultureInfo.InvariantCulture);

    private static string Text(DateTime value) => $"/Date({new DateTimeOffset(DateTime.SpecifyKind(value, DateTimeKind.Utc)).ToUnixTimeMilliseconds()})/";

    private static string IsoText(DateTime value) => DateTime.SpecifyKind(value, DateTimeKind.Utc).ToString("o", CultureInfo.InvariantCulture);

    private Dictionary<string, string> PriceRow(Market market) => new()
    {
        ["Row_Update_Version"] = market.Version.ToString(), ["Bid"] = Text(market.Bid), ["Offer"] = Text(market.Offer), ["Price"] = Text(market.Mid),
        ["Change"] = Text(market.Mid - market.Open), ["Direction"] = market.Direction.ToString(), ["High"] = Text(market.High), ["Low"] = Text(market.Low),
        ["MarketId"] = market.Info.MarketId.ToString(), ["TickDate"] = Text(market.Tick), ["Delta"] = "0", ["ImpliedVolatility"] = "0",
        ["MktState"] = ((int)MarketState(market)).ToString(),
    };

    public SOLRIRO.FenvaRex.Endpoints.Market.Enums.MarketState MarketState(Market market) =>
        market.Info.TradeOnWeb ? SOLRIRO.FenvaRex.Endpoints.Market.Enums.MarketState.Tradable : SOLRIRO.FenvaRex.Endpoints.Market.Enums.MarketState.Close;

    public (decimal Cash, decimal Ote, decimal Margin) Totals(Account account) =>
        (account.Cash, Math.Round(account.Positions.Sum(p => OpenTradeEquity(account, p)), 2), Math.Round(account.Positions.Sum(p => Margin(account, p)), 2));

    private Dictionary<string, string> MarginRow(Account account)
    {
        var (cash, ote, margin) = Totals(account);
        var equity = cash + ote;
        return new()
        {
            ["Cash"] = Text(cash), ["Margin"] = Text(margin), ["MarginIndicator"] = Text(MarginIndicator(equity, margin)), ["NetEquity"] = Text(equity),
            ["OpenTradeEquity"] = Text(ote), ["TradeableFunds"] = Text(equity - margin), ["PendingFunds"] = "0", ["TradingResource"] = Text(equity),
            ["TotalMarginRequirement"] = Text(margin), ["CurrencyId"] = account.CurrencyId.ToString(), ["CurrencyISO"] = account.Currency,
            ["PhysicalConsideration"] = "0", ["PhysicalOpenTradeEquity"] = "0", ["Consideration"] = "0",
        };
    }

    /// <summary>Net equity as a percentage of the margin held (100 and above: covered).</summary>
    public static decimal MarginIndicator(decimal equity, decimal margin) => margin == 0 ? 0 : Math.Round(equity / margin * 100, 2);

    // ---- watchlists and alerts ----

    public ApiClientAccountWatchlistDTO AddWatchlist(Account account, string name, IEnumerable<int> marketIds)
    {
        var id = NextId();
        var watchlist = new ApiClientAccountWatchlistDTO
        {
            WatchlistId = id, WatchlistDescription = name, DisplayOrder = account.Watchlists.Select(w => w.DisplayOrder + 1).DefaultIfEmpty().Max(),
            Items = marketIds.Select((m, i) => new ApiClientAccountWatchlistItemDTO { WatchlistId = id, MarketId = m, DisplayOrder = i }).ToArray(),
        };
        account.Watchlists.Add(watchlist);
        return watchlist;
    }

    /// <summary>Creates (id 0; it comes last) or replaces a watchlist: its name, its display order and its markets in their order.
    /// The watchlists are kept in the order their display orders give (those of one order in the order they were).</summary>
    public int SaveWatchlist(Account account, ApiClientAccountWatchlistDTO watchlist)
    {
        lock (_lock)
        {
            var items = (watchlist.Items ?? []).OrderBy(i => i.DisplayOrder).Select(i => i.MarketId).ToList();
            var stored = account.Watchlists.FirstOrDefault(w => w.WatchlistId == watchlist.WatchlistId);
            if (stored == null)
                stored = AddWatchlist(account, watchlist.WatchlistDescription, items);
            else
                stored.DisplayOrder = watchlist.DisplayOrder;
            stored.WatchlistDescription = watchlist.WatchlistDescription ?? stored.WatchlistDescription;
            stored.Items = items.Select((m, i) => new ApiClientAccountWatchlistItemDTO { WatchlistId = stored.WatchlistId, MarketId = m, DisplayOrder = i }).ToArray();
            var ordered = account.Watchlists.OrderBy(w => w.DisplayOrder).ToList();
            account.Watchlists.Clear();
            account.Watchlists.AddRange(ordered);
            return stored.WatchlistId;
        }
    }

    public bool DeleteWatchlist(Account account, int watchlistId)
    {
        lock (_lock)
            return account.Watchlists.RemoveAll(w => w.WatchlistId == watchlistId) > 0;
    }

    public int SaveAlert(Account account, SaveAlertRequestDTO request)
    {
        lock (_lock)
        {
            var alert = account.Alerts.FirstOrDefault(a => a.AlertId == request.AlertId);
            if (alert == null)
                account.Alerts.Add(alert = new AlertDTO { AlertId = NextId(), CreateDate = DateTime.UtcNow });
            alert.ClientAccountId = account.ClientAccountId;
            alert.MarketId = request.MarketId;
            alert.Criterion = request.Criterion;
            alert.Direction = request.Direction;
            alert.FillRate = request.FillRate;
            alert.EmailAddress = request.EmailAddress;
            alert.Expiry = request.Expiry;
            alert.ExpiryDate = request.ExpiryDate;
            alert.Comment = request.Comment;
            alert.NotificationMethod = request.NotificationMethod;
            PublishAlert(account, alert, "Active", 0, null);
            return alert.AlertId;
        }
    }

    public bool DeleteAlert(Account account, int alertId)
    {
        lock (_lock)
            return account.Alerts.RemoveAll(a => a.AlertId == alertId) > 0;
    }

    /// <summary>An alert triggers when the side it watches (offer for buy, bid for sell) reaches its rate; it then leaves the list.</summary>
    private void CheckAlerts(Market market)
    {
        foreach (var account in _accounts.Values)
            foreach (var alert in account.Alerts.Where(a => a.MarketId == market.Info.MarketId).ToList())
            {
                var price = alert.Direction == AlertDirection.Buy ? market.Offer : market.Bid;
                if (alert.Criterion == AlertCriterion.AtOrAbove ? price < alert.FillRate : price > alert.FillRate)
                    continue;
                account.Alerts.Remove(alert);
                PublishAlert(account, alert, "Triggered", price, market.Tick);
            }
    }

    private void PublishAlert(Account account, AlertDTO alert, string state, decimal triggeredPrice, DateTime? triggered) =>
        Publish("PRICEALERTS", $"ID.{account.ClientAccountId}", new Dictionary<string, string>
        {
            ["AlertId"] = alert.AlertId.ToString(), ["MarketId"] = alert.MarketId.ToString(), ["Criterion"] = ((int)alert.Criterion).ToString(),
            ["Direction"] = ((int)alert.Direction).ToString(), ["FillRate"] = Text(alert.FillRate), ["EmailAddress"] = alert.EmailAddress ?? "",
            ["Expiry"] = ((int)alert.Expiry).ToString(), ["ExpiryDate"] = alert.ExpiryDate is { } expiry ? Text(expiry) : "",
            ["Comment"] = alert.Comment ?? "", ["NotificationMethod"] = ((int)alert.NotificationMethod).ToString(), ["CreateDate"] = Text(alert.CreateDate),
            ["MarketName"] = FindMarket(alert.MarketId)?.Info.Name ?? "", ["ClientAccountId"] = account.ClientAccountId.ToString(),
            ["TriggeredPrice"] = Text(triggeredPrice), ["TriggeredDate"] = triggered is { } date ? Text(date) : "", ["AlertState"] = state,
        });
}
