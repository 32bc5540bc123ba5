using DryIoc;
using FenvaRex.Domain.Adapter.Service.Services;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using Xunit;
using BackendServer = FenvaRex.Backend.Backend;

namespace FenvaRex.Tests;

public class BackendStartTests
{
    // The sign-in service's part in the REST calls (not in the first commit): each request names the signed-in user.
    private sealed class UserHeader(string user) : IHttpRequestModifier
    {
        public void Modify(HttpRequestMessage request)
        {
            request.Headers.Remove(BackendServer.UserHeader);
            request.Headers.Add(BackendServer.UserHeader, user);
        }
    }

    internal sealed class LoopbackApi(Uri address) : IRestApiSettings
    {
        public Uri GetBaseAddress(ApiRoot root) => address;
    }

    // The requests the app sends ("METHOD path?query body"), as a proxy between the app and the server sees them.
    internal sealed class Sent : IHttpRequestModifier
    {
        public System.Collections.Concurrent.ConcurrentQueue<string> Requests { get; } = new();
        public void Modify(HttpRequestMessage request) => Requests.Enqueue(Text(request));
        internal static string Text(HttpRequestMessage request) => $"{request.Method} {request.RequestUri!.PathAndQuery} {request.Content?.ReadAsStringAsync().Result}";

        internal static Sent By(App app)
        {
            var sent = new Sent();
            app.Container.Resolve<IRestClientFactory>().AddRequestModifier(sent);
            return sent;
        }
    }

    // Sends the requests that match to a route the backend does not serve: an API error, which the backend itself never gives.
    internal sealed class Failing(Func<string, bool> matches) : IHttpRequestModifier
    {
        public void Modify(HttpRequestMessage request)
        {
            if (matches(Sent.Text(request)))
                request.RequestUri = new Uri(request.RequestUri!, "/none" + request.RequestUri!.PathAndQuery);
        }
    }

    /// <summary>Starts the backend stand-in on free loopback ports and points the app's REST and streaming clients at it.</summary>
    internal static async Task<BackendServer> StartBackend(App app)
    {
        var backend = await BackendServer.Start();
        app.Container.RegisterInstance<IRestApiSettings>(new LoopbackApi(backend.ApiAddress));
        app.Container.RegisterInstance<IStreamingSettings>(new StreamingSettings(backend.StreamingAddress, null, null, null));
        return backend;
    }

    /// <summary>Signs in a user of the backend's data file (cfd, equity, crypto) through the app's session start.</summary>
    internal static Task<IUser> SignIn(App app, string user)
    {
        app.Container.Resolve<IRestClientFactory>().AddRequestModifier(new UserHeader(user));
        return app.Container.Resolve<InitialCallService>().Start(user, "session-" + user);
    }

    [Fact]
    public async Task Each_user_of_the_backend_signs_in_to_the_open_trading_accounts_of_its_client_account_and_a_price_the_backend_moves_reaches_the_app()
    {
        var signedIn = new List<(string, int, bool, bool, string, DateTime)>();
        foreach (var name in new[] { "cfd", "equity", "crypto" })
        {
            var app = AppTests.StartApp();
            await using var backend = await StartBackend(app);
            // A closed trading account is not traded on; a creation date may come in milliseconds.
            var seed = backend.Store.FindUser(name).Account;
            seed.TradingAccounts.Add(new TradingAccountDTO { ClientAccountId = seed.ClientAccounts[0].ClientAccountId, TradingAccountId = 999, TradingAccountStatus = TradingAccountStatus.Closed, TradingAccountType = "CFD" });
            if (name == "equity") seed.ClientAccounts[0].ClientAccountCreationDate.Seconds *= 1000;
            if (name == "crypto") seed.LegalParties.Clear(); // an account information without legal parties: no email address
            var user = await SignIn(app, name);
            Assert.Equal(name != "crypto", user.AccountInformation.PersonalEmailAddress != null);
            signedIn.Add((user.Username, user.CurrentClientAccountId, user.Roles.IsCashEquityUser, user.Roles.IsCryptoUser,
                string.Join(",", app.Container.Resolve<IUserAccountIdsProvider>().GetTradingAccountIds()), user.AccountInformation.Regulatory.ClientAccountCreationDate));
            Assert.True(app.Container.Resolve<IInterestingItemsRepository>().AreInterestingItemsLoaded);
            if (name != "cfd")
            {
                app.Container.Resolve<IStreamingClient>().Dispose();
                continue;
            }

            // The market's information carries the price the backend computes; the app keeps it in its price cache.
            var markets = app.Container.Resolve<IMarketsRepository>();
            Assert.Equal(new[] { 408, 400, 403 }, (await markets.GetPopularMarkets(5)).GetMarkets().Select(m => (int)m.Id.Value));
            await markets.GetMarketById(new MarketId(400));
            var cached = app.Container.Resolve<ICachedMarketPricesProvider>().GetPriceByMarketId(new MarketId(400));
            Assert.Equal(backend.Store.FindMarket(400).Seed.Spread, cached.OfferPrice - cached.BidPrice);

            var prices = new System.Collections.Concurrent.BlockingCollection<PriceDTO>();
            var client = app.Container.Resolve<IStreamingClient>();
            client.AddSubscription(app.Container.Resolve<IPriceLsTableSubscriptionDataFactory>().Create(400, prices.Add));
            var market = backend.Store.FindMarket(400);
            Assert.True(prices.TryTake(out var first, TimeSpan.FromSeconds(10)));
            PriceDTO moved;
            do
                Assert.True(prices.TryTake(out moved, TimeSpan.FromSeconds(10)));
            while (moved.AuditId == first.AuditId);
            client.Dispose();

            Assert.Equal(400, moved.MarketId);
            Assert.True(moved.AuditId > first.AuditId);
            Assert.Equal(moved.Offer - moved.Bid, market.Seed.Spread, 4);
        }

        var created = new DateTime(2023, 11, 14, 22, 13, 20);
        Assert.Equal(new[] { ("cfd", 100, false, false, "401,402", created), ("equity", 200, true, false, "501", created), ("crypto", 300, false, true, "601", created) }, signedIn);
    }

    [Fact] // as after a second sign-in in the host, which starts a new app in the same process
    public async Task An_app_started_after_another_creates_the_markets_it_maps_through_its_own_services()
    {
        for (var session = 0; session < 2; session++)
        {
            var app = AppTests.StartApp();
            await using var backend = await StartBackend(app);
            await SignIn(app, "cfd");
            var created = new List<MarketId>();
            app.Container.Resolve<IMarketFactory>().MarketHasBeenCreated += (_, id) => created.Add(id);
            await app.Container.Resolve<IMarketsRepository>().GetPopularMarkets(5);
            Assert.Contains(new MarketId(408), created);
            app.Container.Resolve<IStreamingClient>().Dispose();
        }
    }
}
