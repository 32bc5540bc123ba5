/*
 * Opens a headline's article by showing it in a loading state and fetching the story with the
 * token source that CloseArticleCommandBuilder cancels and renews. If a story comes back, it is
 * mapped into ArticlePO and the headline is recorded as read; if none comes back, the article is
 * closed. Read records go to INewsStorage.ReadNews keyed by logon username, the same data that
 * ClearOutdatedNewsAction prunes and HeadlinePOMap reads.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using MapsterMapper;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.News.Application.Commands.Interfaces;
using SOLRIRO.News.Application.Storage;

namespace SOLRIRO.News.Application.Commands;

public class OpenArticleCommandBuilder : AsyncGuardedDataContextCommandBuilder<INewsPO, IHeadlinePO>, IOpenArticleCommandBuilder
{
    private readonly INewsRepository _newsRepository;
    private readonly IUserRepository _userRepository;
    private readonly IMapper _mapper;
    private readonly INewsStorage _newsStorage;

    public OpenArticleCommandBuilder(
        INewsRepository newsRepository,
        IUserRepository userRepository,
        IMapper mapper,
        INewsStorage newsStorage)
    {
        _newsRepository = newsRepository;
        _userRepository = userRepository;
        _mapper = mapper;
        _newsStorage = newsStorage;
    }

    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(IHeadlinePO parameter, CancellationToken cancellationToken = default)
    {
        DataContext.IsCallToActionVisible = false;
        PrepareArticle(parameter);

        // The token comes from the data context, not from the cancellationToken parameter, so
        // closing the article cancels this fetch.
        var storyModel = await _newsRepository.GetStory(parameter.StoryId, DataContext.FetchArticleCancellationTokenSource.Token);

        if (storyModel != null)
        {
            var story = _mapper.Map<IStoryPO>(storyModel);

            DataContext.ArticlePO.StoryPO = story;
            DataContext.ArticlePO.IsLoading = false;

            MarkStoryAsRead(parameter);
        }
        else
        {
            // PrepareArticle has already set IsVisible, so a close command guarded on visibility
            // can still run here.
            await DataContext.ArticlePO.CloseCommand.ExecuteAsync();
        }
    }

    private void PrepareArticle(IHeadlinePO headline)
    {
        DataContext.ArticlePO.IsLoading = true;
        DataContext.ArticlePO.HeadlinePO = headline;
        DataContext.ArticlePO.StoryPO = null;
        DataContext.ArticlePO.IsVisible = true;
    }

    private void MarkStoryAsRead(IHeadlinePO headline)
    {
        // Headlines already marked as read skip the storage write.
        if (headline.IsReadByUser)
        {
            return;
        }

        var username = _userRepository.GetUser().LogonUsername;
        var readNews = _newsStorage.ReadNews;
        if (!_newsStorage.ReadNews.TryGetValue(username, out var readNewsIds))
        {
            // A user with no entry yet starts with an empty set, and Add ignores a pair that is
            // already present.
            readNewsIds = [];
        }

        readNewsIds.Add((headline.StoryId, headline.PublishDate));
        readNews[username] = readNewsIds;
        // The dictionary is assigned back, as in ClearOutdatedNewsAction, and IsReadByUser is set
        // last so the headline agrees with storage.
        _newsStorage.ReadNews = readNews;
        headline.IsReadByUser = true;
    }
}
