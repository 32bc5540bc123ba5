// Stand-in for the trading servers: the REST routes, as the app's endpoint interfaces (parts 001–049) name them.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.News.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response;
using DmaOrderStatus = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.OrderStatus;
using OrderStatusReasonCode = FenvaRex.Domain.Enums.OrderStatusReasonCode;

namespace FenvaRex.Backend;

public sealed partial class Backend
{
    private static void MapRoutes(WebApplication api, Store store)
    {
        api.Use(async (context, next) =>
        {
            try
            {
                await next(context);
            }
            catch (UnauthorizedAccessException)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
            }
        });
        Store.Account Account(HttpRequest request) => AccountOf(request, store);

        // Session start and account
        api.MapPost("/v2/initialize", async (HttpRequest request) =>
        {
            var body = await Body<InitialCallRequestDto>(request);
            var account = Account(request);
            var keys = body?.InterestingItems?.ToHashSet(StringComparer.OrdinalIgnoreCase);
            return Reply(new InitialCallResponseDTO
            {
                ClientAndTradingAccount = new AccountInformationResponseV2Dto { AccountResult = account.User.Account },
                TranslationInterestingItems = new ApiClientApplicationMessageTranslationResponseDTO
                {
                    TranslationKeyValuePairs = store.Seed.InterestingItems.Where(i => keys == null || keys.Contains(i.Key)).ToList(),
                },
                CurrencyLookup = new ApiLookupResponseDTO { LookupEntityName = "Currency", ApiLookupDTOList = store.Seed.Currencies },
                ClientAccountMargin = store.MarginOf(account),
                WatchLists = Watchlists(store, account),
                ClientPreferences = new GetClientPreferencesResponseDTO(ClientPreferences(store, account, body?.ClientPreference)),
            });
        });
        api.MapGet("/tradingapi/v2/UserAccount/ClientAndTradingAccount", (HttpRequest request) => Reply(Account(request).User.Account));
        api.MapGet("/tradingapi/v2/margin/ClientAccountMargin", (HttpRequest request) => Reply(store.MarginOf(Account(request))));

        // Client preferences (per client account)
        api.MapGet("/tradingapi/v2/clientPreference", (HttpRequest request) =>
        {
            var key = request.Query["key"].ToString();
            var value = ClientPreferences(store, Account(request), [key]).FirstOrDefault();
            return Reply(new GetClientPreferenceResponseDTO { ClientPreference = value });
        });
        api.MapPost("/tradingapi/v2/clientpreference/save", async (HttpRequest request) =>
        {
            var body = await Body<SaveClientPreferenceRequestDTO>(request);
            var account = AccountOf(request, store, body.ClientAccountId);
            store.Locked(() => account.ClientPreferences[body.ClientPreference.Key] = body.ClientPreference.Value);
            return Reply(new UpdateDeleteClientPreferenceResponseDTO { Successful = true });
        });

        // Markets
        api.MapPost("/tradingapi/v2/market/information", async (HttpRequest request) =>
        {
            var body = await Body<ListMarketInformationRequestDTO>(request);
            return Reply(new ListMarketInformationResponseDTO
            {
                MarketInformations = (body.MarketIds ?? []).Select(store.FindMarket).Where(m => m != null).Select(store.Information).ToList(),
            });
        });
        api.MapGet("/tradingapi/v2/market/fullsearchwithtags", (HttpRequest request) =>
        {
            var query = Query<FullSearchWithTagsRequestDTO>(request);
            var markets = store.Search(query.Query, query.TagId, query.MaxResults, query.IncludeOptions);
            return Reply(new FullMarketInformationSearchWithTagsResponseDTO { MarketInformations = markets, Tags = store.TagsOf(markets) });
        });
        api.MapGet("/tradingapi/v2/market/taglookup", (HttpRequest request) =>
        {
            Account(request);
            return Reply(new MarketInformationTagLookupResponseDTO { Tags = store.Seed.Tags });
        });
        api.MapGet("/tradingapi/v2/market/conversionratefxmarkets", (HttpRequest request) =>
        {
            Account(request);
            return Reply(new ConversionRateFxMarketsListDTO
            {
                ConversionRateFxMarkets = store.Markets.Where(m => m.Seed.BaseCurrencyId != 0 && !m.Info.IsKnockout).Select(m => store.Locked(() => new ConversionRateFxMarketDTO
                {
                    FromCurrencyId = m.Seed.BaseCurrencyId, ToCurrencyId = m.Info.MarketCurrencyId, MarketId = m.Info.MarketId, Bid = m.Bid, Offer = m.Offer,
                })).ToList(),
            });
        });
        api.MapGet("/tradingapi/market/{marketId}/knockout/mindistance", (string marketId) =>
            int.TryParse(marketId, out var id) && store.FindMarket(id) is { Info.IsKnockout: true } market
                ? Reply(new ApiMarketKnockoutMinDistanceDTO { KnockoutMinDistance = market.Info.Knockout.KnockoutMinDistance, KnockoutMinDistanceUnits = market.Info.Knockout.KnockoutMinDistanceUnits })
                : Results.NotFound());

        // News
        api.MapGet("/tradingapi/news/newsheadlines", (int maxResults) =>
            Reply(new HeadlinesResponseDTO { Headlines = Headlines(store.Seed.News, maxResults) }));
        api.MapGet("/tradingapi/news/marketreportheadlines", (int marketId, int? maxResults) =>
            Reply(new HeadlinesResponseDTO { Headlines = Headlines(store.Seed.News.Where(n => n.MarketIds.Contains(marketId)), maxResults ?? 25) }));
        api.MapGet("/tradingapi/news/story", (int storyId) =>
            store.Seed.News.FirstOrDefault(n => n.StoryId == storyId) is { } story
                ? Reply(new StoryResponseDTO { Story = story.Story, StoryInHtml = $"<p>{System.Net.WebUtility.HtmlEncode(story.Story)}</p>" })
                : Results.NotFound());

        // Watchlists
        api.MapPost("/tradingapi/v2/watchlists/list", async (HttpRequest request) =>
        {
            var body = await Body<ListWatchlistRequestDTO>(request);
            var all = Watchlists(store, AccountOf(request, store, body.ClientAccountId));
            all.ClientAccountWatchlists = all.ClientAccountWatchlists
                .Where(w => body.WatchListIds == null || body.WatchListIds.Count == 0 || body.WatchListIds.Contains(w.WatchlistId))
                .Select(w => new ApiClientAccountWatchlistDTO(w) { Items = body.IncludeItems ? w.Items : [] }).ToArray();
            return Reply(all);
        });
        api.MapPost("/tradingapi/v2/watchlists/save", async (HttpRequest request) =>
        {
            var body = await Body<ApiSaveWatchlistRequestDTO>(request);
            return Reply(new ApiSaveWatchlistResponseDTO { WatchlistId = store.SaveWatchlist(AccountOf(request, store, body.ClientAccountId), body.Watchlist) });
        });
        api.MapDelete("/tradingapi/v2/watchlists", async (HttpRequest request) =>
        {
            var body = request.ContentLength > 0 ? await Body<ApiDeleteWatchlistRequestDTO>(request) : Query<ApiDeleteWatchlistRequestDTO>(request);
            return Reply(new ApiDeleteWatchlistResponseDTO { Deleted = store.DeleteWatchlist(AccountOf(request, store, body.ClientAccountId), body.WatchlistId) });
        });

        // Price alerts
        api.MapGet("/tradingapi/pricealert", (HttpRequest request) =>
        {
            var alertId = IntQuery(request, "alertId");
            var account = alertId == null ? Account(request) : store.Locked(() => AccountOfAlert(store, request, alertId.Value));
            return Reply(new PriceAlertResponseDTO { PriceAlerts = store.Locked(() => account.Alerts.Where(a => alertId == null || a.AlertId == alertId).ToList()) });
        });
        api.MapPost("/tradingapi/v2/pricealert/save", async (HttpRequest request) =>
        {
            var body = await Body<SaveAlertRequestDTO>(request);
            if (store.FindMarket(body.MarketId) == null)
                return Results.BadRequest();
            return Reply(new SaveAlertResponseDTO { AlertId = store.SaveAlert(AccountOf(request, store, body.ClientAccountId), body) });
        });
        api.MapPost("/tradingapi/pricealert/delete/{alertId:int}", (HttpRequest request, int alertId) => Reply(store.DeleteAlert(Account(request), alertId)));

        // Positions, orders and history
        api.MapPost("/tradingapi/order/activeorders", async (HttpRequest request) =>
        {
            var body = await Body<ListActiveOrdersRequestDTO>(request);
            var account = AccountOf(request, store, tradingAccountId: body.TradingAccountId);
            var orders = store.ActiveOrders(account, body.TradingAccountId, body.IncludePositions, body.IncludeOrders);
            return Reply(new ListActiveOrdersResponseDTO { ActiveOrders = orders.Take(body.MaxResults is > 0 ? body.MaxResults.Value : orders.Length).ToArray() });
        });
        api.MapGet("/tradingapi/v2/order/{orderId:int}", (HttpRequest request, int orderId) => Reply(store.GetOrder(Account(request), orderId)));
        api.MapGet("/tradingapi/v2/orders", (HttpRequest request) => Reply(store.OrdersV2(Account(request))));
        api.MapGet("/v2/positions", (HttpRequest request) =>
        {
            var query = Query<GetPositionsV2RequestDTO>(request);
            return Reply(store.PositionsV2(AccountOf(request, store, query.ClientAccountId), query.Limit));
        });
        api.MapGet("/tradingapi/order/tradehistory", (HttpRequest request, int tradingAccountId, int? maxResults) =>
            Reply(new ListTradeHistoryResponseDTO
            {
                TradeHistory = store.TradeHistory(AccountOf(request, store, tradingAccountId: tradingAccountId), tradingAccountId, maxResults ?? 50),
                SupplementalOpenOrders = [],
            }));
        api.MapGet("/tradingapi/order/stoplimitorderhistory", (HttpRequest request, int tradingAccountId, int? maxResults) =>
            Reply(new ListStopLimitOrdersHistoryResponseDTO
            {
                StopLimitOrderHistory = store.StopLimitHistory(AccountOf(request, store, tradingAccountId: tradingAccountId), tradingAccountId, maxResults ?? 50),
            }));
        api.MapGet("/v2/tradehistory", (HttpRequest request) =>
        {
            var query = Query<GetTradeHistoryV2RequestDTO>(request);
            return Reply(store.TradeHistoryV2(AccountOf(request, store, query.ClientAccountId), query.StartDateTime, query.EndDateTime, query.Page, query.PageSize));
        });
        api.MapGet("/v2/orderhistory", (HttpRequest request) =>
        {
            var query = Query<GetOrderHistoryV2RequestDTO>(request);
            return Reply(store.OrderHistoryV2(AccountOf(request, store, query.ClientAccountId), query.StartDateTime, query.EndDateTime, query.Page, query.PageSize));
        });

        // Trading
        api.MapPost("/tradingapi/order/newtradeorder", async (HttpRequest request) =>
        {
            var body = await Body<NewTradeOrderRequestDTO>(request);
            return Reply(store.Trade(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body));
        });
        api.MapPost("/tradingapi/order/updatetradeorder", async (HttpRequest request) =>
        {
            var body = await Body<UpdateTradeOrderRequestDTO>(request);
            return Reply(store.UpdateTrade(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body));
        });
        api.MapPost("/tradingapi/order/newstoplimitorder", async (HttpRequest request) =>
        {
            var body = await Body<NewStopLimitOrderRequestDTO>(request);
            return Reply(store.PlaceOrder(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body, store.StopOrLimit(body)));
        });
        api.MapPost("/tradingapi/order/updatestoplimitorder", async (HttpRequest request) =>
        {
            var body = await Body<UpdateStopLimitOrderRequestDTO>(request);
            return Reply(store.UpdateOrder(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body));
        });
        api.MapPost("/tradingapi/order/cancel", async (HttpRequest request) =>
        {
            var body = await Body<CancelOrderRequestDTO>(request);
            return Reply(store.CancelOrder(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body.OrderId));
        });
        api.MapPost("/tradingapi/order/simulate/newtradeorder", async (HttpRequest request) =>
        {
            var body = await Body<NewTradeOrderRequestDTO>(request);
            return Reply(store.Simulate(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body));
        });
        api.MapPost("/tradingapi/v2/order", async (HttpRequest request) =>
        {
            var body = await Body<OrderV2RequestDTO>(request);
            return Reply(store.PlaceOrderV2(AccountOf(request, store, tradingAccountId: body.Orders?.FirstOrDefault()?.TradingAccountId), body));
        });

        // Direct market access
        api.MapPost("/dma/neworder", async (HttpRequest request) =>
        {
            var body = await Body<DMAOrderRequestDTO>(request);
            var report = store.PlaceDmaOrder(AccountOf(request, store, tradingAccountId: body.Order?.TradingAccountId), body.Order);
            return Reply(new DMAOrderResponseDTO { Success = report.OrderStatus != DmaOrderStatus.Rejected, StatusReasonId = Store.StatusReason(report), StatusReasonDescription = report.Text, ExecutionReport = report });
        });
        api.MapGet("/dma/getactiveorders", (HttpRequest request, int tradingAccountId) =>
        {
            AccountOf(request, store, tradingAccountId: tradingAccountId);
            return Reply(new DMAOrdersResponseDTO { Success = true, StatusReasonId = (int)OrderStatusReasonCode.Normal, ExecutionReports = store.DmaOrders(tradingAccountId, true) });
        });
        api.MapGet("/dma/gethistoricalorders", (HttpRequest request, int tradingAccountId, long from) =>
        {
            AccountOf(request, store, tradingAccountId: tradingAccountId);
            return Reply(new DMAOrdersResponseDTO { Success = true, StatusReasonId = (int)OrderStatusReasonCode.Normal, ExecutionReports = store.DmaOrders(tradingAccountId, false, from) });
        });
        api.MapPost("/dma/cancelorder", async (HttpRequest request) =>
        {
            var body = await Body<DMACancelOrderRequestDTO>(request);
            var report = store.CancelDmaOrder(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body);
            return Reply(new DMACancelledOrderResponseDTO
            {
                Success = report != null, StatusReasonId = Store.StatusReason(report), CancelClientOrderId = body.CancelClientOrderId ?? body.ClientOrderId, CancelSuccess = report != null,
                CancelRejectReasonText = report == null ? "no such active order" : null, CancelledExecutionReport = report,
            });
        });
        api.MapPost("/order/newtradeorder", async (HttpRequest request) =>
        {
            var body = await Body<DMACloseTradeRequestDTO>(request);
            return Reply(store.CloseDma(AccountOf(request, store, tradingAccountId: body.TradingAccountId), body));
        });

        // Messages, statistics
        api.MapGet("/tradingapi/v2/message/ClientCommunicationMessages", (HttpRequest request) =>
        {
            var account = Account(request);
            return Reply(new ApiClientCommunicationResponseDTO { ClientCommunicationMessages = store.Locked(() => account.User.Messages.ToList()) });
        });
        api.MapGet("/tradingapi/message/popup", (HttpRequest request) =>
            Reply(new GetMessagePopupResponseDTO { Message = AccountOf(request, store, Query<MessagePopupRequestDTO>(request).ClientAccountId).User.Popup }));
        api.MapPost("/tradingapi/v2/message/ClientCommunicationMessageResponse", async (HttpRequest request) =>
        {
            var body = await Body<ApiClientCommunicationUpdateRequestDTO>(request);
            var account = AccountOf(request, store, body.ClientAccountId);
            return Reply(new ApiClientCommunicationUpdateResponseDTO { Success = store.Locked(() => account.User.Messages.RemoveAll(m => m.Id == body.ClientCommunicationId) > 0) });
        });
        // The system lookups: the reasons the backend gives (OrderStatusReasonCode), each named by its member, for any reason entity.
        api.MapGet("/tradingapi/message/lookup", (string lookupEntityName, int cultureId) => Reply(new ApiLookupResponseDTO
        {
            LookupEntityName = lookupEntityName, CultureId = cultureId,
            ApiLookupDTOList = Enum.GetValues<global::FenvaRex.Domain.Enums.OrderStatusReasonCode>()
                .Select(code => new ApiLookupDTO { Id = (int)code, Description = code.ToString(), TranslationText = code.ToString(), IsActive = true, IsAllowed = true }).ToList(),
        }));
        api.MapPost("/tradingapi/statistics/performance", () => Results.Ok());
    }

    private static Store.Account AccountOfAlert(Store store, HttpRequest request, int alertId) =>
        store.FindUser(request.Headers[UserHeader].ToString()) is { } user ? store.AccountOf(user)
        : store.Seed.Users.Select(store.AccountOf).FirstOrDefault(a => a.Alerts.Any(x => x.AlertId == alertId))
          ?? throw new UnauthorizedAccessException("no such alert");

    private static ListWatchlistResponseDTO Watchlists(Store store, Store.Account account) => store.Locked(() => new ListWatchlistResponseDTO
    {
        ClientAccountId = account.ClientAccountId,
        ClientAccountWatchlists = account.Watchlists.Select(w => new ApiClientAccountWatchlistDTO(w) { Items = w.Items.ToArray() }).ToArray(),
    });

    private static List<ClientPreferenceDTO> ClientPreferences(Store store, Store.Account account, IEnumerable<string> keys) => store.Locked(() =>
        account.ClientPreferences.Where(p => keys == null || keys.Contains(p.Key)).Select(p => new ClientPreferenceDTO(p.Key, p.Value)).ToList());

    private static List<HeadlineDTO> Headlines(IEnumerable<NewsSeed> news, int maxResults) =>
        news.OrderByDescending(n => n.PublishDate).Take(maxResults > 0 ? maxResults : int.MaxValue)
            .Select(n => new HeadlineDTO { StoryId = n.StoryId, Headline = n.Headline, PublishDate = n.PublishDate }).ToList();
}
