/*
 * Tests of the news read marks and of the news tab. StartSignedIn authenticates a user created by
 * the factory and makes it the current user, so the news actions and mappings key their read marks
 * by that username. Two tests seed INewsStorage.ReadNews, a map from username to (headline, date)
 * pairs. They then run the clearing action or map headlines to presentation objects, and check
 * which marks survive or which headlines read as read. The last test opens a market's news tab
 * against the backend and selects a headline.
 */
using DryIoc;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.News.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using MapsterMapper;
using SOLRIRO.News.Application.Storage;
using Xunit;

namespace FenvaRex.Tests;

public class NewsTests
{
    /// <summary>
    /// Minimal IHeadline used as input to the mapper.
    /// </summary>
    private record Headline(string StoryId, string Title, DateTime PublishDate) : IHeadline;

    private static (DryIoc.IContainer Container, string User) StartSignedIn(string username)
    {
        var container = AppTests.StartApp().Container;
        var user = container.Resolve<IUserFactory>().Create();
        user.Authenticate(username, "session1", false);
        container.Resolve<IUserRepository>().SetUser(user);
        return (container, username);
    }

    [Fact]
    public async Task Clearing_outdated_news_drops_the_users_read_marks_older_than_a_month_only()
    {
        var (container, user) = StartSignedIn("news-reader");
        var storage = container.Resolve<INewsStorage>();
        var now = DateTime.UtcNow;
        // The current user's "old" mark is one minute past a month and is dropped, while "recent"
        // at 27 days is kept. The other user's two-month-old mark stays, because clearing only
        // touches the signed-in user.
        storage.ReadNews = new()
        {
            [user] = [("old", now.AddMonths(-1).AddMinutes(-1)), ("recent", now.AddDays(-27))],
            ["someone-else"] = [("old", now.AddMonths(-2))],
        };

        await container.Resolve<IClearOutdatedNewsAction>().ExecuteGuarded();

        Assert.Equal(new[] { "recent" }, storage.ReadNews[user].Select(n => n.headline));
        Assert.Equal(new[] { "old" }, storage.ReadNews["someone-else"].Select(n => n.headline));
    }

    [Fact]
    public void Headlines_are_shown_read_only_when_this_user_read_that_story_at_that_publish_date()
    {
        var (container, user) = StartSignedIn("headline-reader");
        // The shared publish date. A mark counts only when both its story id and its date match a
        // headline's.
        var published = new DateTime(2026, 12, 1, 9, 30, 0, DateTimeKind.Utc);
        container.Resolve<INewsStorage>().ReadNews = new()
        {
            [user] = [("s1", published), ("s2", published.AddHours(-1))],
            ["someone-else"] = [("s3", published)],
        };

        // s2 was read at a publish date one hour earlier, so it maps as unread. s3 was read only
        // by another user, so it also maps as unread.
        var headlines = container.Resolve<IMapper>().Map<IEnumerable<IHeadlinePO>>(new IHeadline[]
        {
            new Headline("s1", "<Origin Href=\"QuoteRef\">Gold</Origin> rises\nagain", published),
            new Headline("s2", "Oil", published),
            new Headline("s3", "FX", published),
        }).ToList();

        Assert.Equal(new[] { ("s1", true), ("s2", false), ("s3", false) }, headlines.Select(h => (h.StoryId, h.IsReadByUser)));
        // The mapped title drops the Origin markup, keeps the text inside it, and turns the
        // newline into <br>.
        Assert.Equal("Gold rises<br>again", headlines[0].Title);
    }

    [Fact]
    public async Task News_tab_lists_the_markets_headlines_and_opening_one_shows_its_story()
    {
        var (app, screens, backend) = await MarketsTests.Start();
        await using var _ = backend;
        var overview = await MarketsTests.OpenOverview(app, screens, 400);
        // The news tab is the second item of the market overview's tabs.
        var news = (INewsPO)overview.TabsPO.CollectionItems[1];

        overview.TabsPO.SelectedCollectionItem = news;
        // Selecting the tab starts loading headlines asynchronously, so the test waits until some
        // have arrived.
        await AppTests.Until(() => news.Items.Count > 0);
        Assert.Equal(new[] { "GBP/USD steady ahead of rates decision" }, news.Items.Select(h => h.Title));
        await news.ItemSelectedCommand.ExecuteAsync(news.Items[0]);

        Assert.True(news.ArticlePO.IsVisible);
        Assert.Equal("Sterling holds its range against the dollar.", news.ArticlePO.StoryPO.Content);
        Assert.True(news.Items[0].IsReadByUser);
        // Opening the story records the story id "1" and the headline's publish date under the
        // signed-in username "cfd".
        Assert.Contains(("1", news.Items[0].PublishDate), app.Container.Resolve<SOLRIRO.News.Application.Storage.INewsStorage>().ReadNews["cfd"]);
    }
}
