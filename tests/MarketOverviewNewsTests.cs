using System.Collections.Concurrent;
using System.Net;
using System.Reactive.Linq;
using System.Text;
using DryIoc;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.News.Application.Storage;
using SOLRIRO.News.Contracts.Factories;
using Xunit;

namespace FenvaRex.Tests;

public class MarketOverviewNewsTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    // The API after sign-in: market information, a market's report headlines and stories, answered by route.
    private static async Task<(App App, ConcurrentQueue<string> Asked)> Start()
    {
        var app = AppTests.StartApp();
        var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));
        var asked = new ConcurrentQueue<string>();
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                var url = context.Request.Url!;
                asked.Enqueue(url.PathAndQuery);
                var reply = url.AbsolutePath switch
                {
                    "/tradingapi/v2/market/information" => "{\"MarketInformations\":[{\"MarketId\":401,\"Name\":\"Gold\",\"PriceDecimalPlaces\":2," +
                        "\"PointFactorDivisor\":100,\"Prices\":{\"BidPrice\":401.25,\"OfferPrice\":401.75,\"MarketState\":1}}]}",
                    "/tradingapi/news/marketreportheadlines" => "{\"Headlines\":[{\"StoryId\":7,\"Headline\":\"Gold older\",\"PublishDate\":\"2026-12-01T08:00:00Z\"}," +
                        "{\"StoryId\":8,\"Headline\":\"Gold newer\",\"PublishDate\":\"2026-12-01T09:00:00Z\"}]}",
                    "/tradingapi/news/story" => $"{{\"Story\":\"Story {context.Request.QueryString["storyId"]}\",\"StoryInHtml\":\"<p>Story</p>\"}}",
                    _ => "{}"
                };
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        });
        return (app, asked);
    }

    [Fact]
    public async Task Live_market_price_starts_from_the_loaded_price_then_follows_the_streamed_prices_and_keeps_them_cached()
    {
        var (app, _) = await Start();
        await using var server = new TradingTests.StreamingServer(app);
        var observer = app.Container.Resolve<IMarketPriceObserver>();
        var prices = new ConcurrentQueue<MarketPrice>();
        var second = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

        using var _ = observer.GetMarketPriceObservable(new MarketId(401)).Subscribe(p => { prices.Enqueue(p); if (prices.Count == 2) second.TrySetResult(); });
        var sub = await server.ReadLine();
        Assert.Equal(("SUB", "PRICES", "ID.401"), (sub[0], sub[3], sub[4]));
        await server.Send("U", "PRICES", "ID.401", "Row_Update_Version=9", "Bid=402.5", "Change=1", "Direction=1", "High=404", "Low=400", "MarketId=401",
            "Offer=403", "Price=402.75", "TickDate=/Date(1700000000000)/", "Delta=0", "ImpliedVolatility=0", "MktState=0");
        await second.Task.WaitAsync(Wait);

        Assert.Equal(new[] { (401.75m, 401.25m), (403m, 402.5m) }, prices.Select(p => (p.RawBuyPrice!.Value, p.RawSellPrice!.Value)));
        Assert.Equal(50m, prices.Last().CalculateSpread().Value);
        var cached = await observer.GetMarketPrice(new MarketId(401));
        Assert.Equal((403m, 402.5m), (cached.RawBuyPrice, cached.RawSellPrice));
    }

    [Fact]
    public async Task Market_news_shows_its_report_headlines_newest_first_and_opening_one_loads_its_story_and_marks_it_read()
    {
        var (app, asked) = await Start();
        var market = await app.Container.Resolve<IMarketsRepository>().GetMarketById(new MarketId(401));
        var news = (INewsPO)app.Container.Resolve<INewsPOFactory>().Create(market);

        news.Initialize();
        while (news.Items.Count < 2)
            await Task.Delay(20).WaitAsync(Wait);

        Assert.Equal(new[] { "Gold newer", "Gold older" }, news.Items.Select(h => h.Title));
        Assert.Contains(asked, a => a.StartsWith("/tradingapi/news/marketreportheadlines?marketId=401&"));

        await news.ItemSelectedCommand.ExecuteAsync(news.Items[0]);

        Assert.Equal("Story 8", news.ArticlePO.StoryPO.Content);
        Assert.True(news.ArticlePO.IsVisible);
        Assert.True(news.Items[0].IsReadByUser);
        Assert.Contains(("8", news.Items[0].PublishDate), app.Container.Resolve<INewsStorage>().ReadNews["trader"]);
    }
}
