/*
 * Registers a Mapster conversion from domain headlines to HeadlinePO objects with cleaned titles
 * and a read flag. The read flag comes from the current user's set in INewsStorage.ReadNews, the
 * set that OpenArticleCommandBuilder adds to and ClearOutdatedNewsAction prunes.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using Mapster;
using SOLRIRO.News.Application.Helpers;
using SOLRIRO.News.Application.Storage;

namespace SOLRIRO.News.Application.Maps;

public class HeadlinePOMap : IMap
{
    private readonly IUserRepository _userRepository;
    private readonly ITaskFactory _taskFactory;
    private readonly ITimerWrapperFactory _timerWrapperFactory;
    private readonly INewsStorage _newsStorage;

    public HeadlinePOMap(
        IUserRepository userRepository,
        ITaskFactory taskFactory,
        ITimerWrapperFactory timerWrapperFactory,
        INewsStorage newsStorage)
    {
        _userRepository = userRepository;
        _userRepository = userRepository;
        _taskFactory = taskFactory;
        _timerWrapperFactory = timerWrapperFactory;
        _newsStorage = newsStorage;
    }

    public void Register()
    {
        TypeAdapterConfig<IEnumerable<IHeadline>, IEnumerable<IHeadlinePO>>
            .NewConfig()
            .MapWith(src => PerformMapping(src));
    }

    private IEnumerable<IHeadlinePO> PerformMapping(IEnumerable<IHeadline> headlines)
    {
        var username = _userRepository.GetUser().LogonUsername;
        // The set is looked up once per mapping; a user with no entry leaves it null, so every
        // headline shows as unread.
        _newsStorage.ReadNews.TryGetValue(username, out var readNewsIds);

        // Select is lazy, so HeadlinePO objects are created only when the result is enumerated,
        // and created afresh on each enumeration.
        return headlines.Select(headline => CreateHeadlinePO(headline, readNewsIds));
    }

    private IHeadlinePO CreateHeadlinePO(IHeadline headline, HashSet<(string storyId, System.DateTime publishDate)> readNewsIds)
    {
        return new HeadlinePO(
            ReutersHtmlFormatter.Format(headline.Title),
            headline.PublishDate,
            CheckIsReadByUser(readNewsIds, headline.StoryId, headline.PublishDate),
            headline.StoryId,
            _taskFactory,
            _timerWrapperFactory);
    }

    private bool CheckIsReadByUser(ICollection<(string storyId, System.DateTime publishDate)> readNewsIds, string storyId, System.DateTime publishDate)
    {
        // Both id and publish date must match; a story with a known id but a different publish
        // date counts as unread.
        return readNewsIds != null && readNewsIds.Contains((storyId, publishDate));
    }
}
