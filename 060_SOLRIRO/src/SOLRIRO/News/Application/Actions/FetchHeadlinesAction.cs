/*
 * Fetches headlines for a market, or without a market when none is given, sorts them newest first
 * and merges them into the news state. New headlines go in front, and old copies of the same
 * stories are dropped. The visible list, the scroll position or the call-to-action is then updated
 * depending on scroll position and whether an article is open. Refresh timers are stopped across
 * the merge and restarted afterwards. The first run also sends a start message and a stop message
 * for a long-running action.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using MapsterMapper;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using SOLRIRO.News.Application.Actions.Interfaces;
using System.Threading;
using System;
using System.Linq;
using static FenvaRex.Mobile.Core.Extensions.ListExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
namespace SOLRIRO.News.Application.Actions
{
    public class FetchHeadlinesAction : GuardedDataContextAction<INewsPO, IMarket>, IFetchHeadlinesAction
    {
        private readonly INewsRepository _newsRepository;
        private readonly IMapper _mapper;
        /// <summary>
        /// True until the first run's Finally. It limits the busy messages and the initial
        /// IsAtTheTop reset to one occurrence per instance.
        /// </summary>
        private bool _isFetchingArticlesForTheFirstTime;
        public FetchHeadlinesAction(INewsRepository newsRepository, IMapper mapper)
        {
            _newsRepository = newsRepository;
            _mapper = mapper;
            _isFetchingArticlesForTheFirstTime = true;
        }
        protected override bool ShouldNotifyAboutLongOperation { get { return false; } }
        /// <summary>
        /// Base cleanup runs first. After the first run, the long-running action is stopped and the
        /// flag is cleared, so later refreshes send no busy messages.
        /// </summary>
        protected override Task Finally(IMarket parameter)
        {
            base.Finally(parameter);
            if (_isFetchingArticlesForTheFirstTime)
            {
                Messenger.StopLongRunningAction(this, this.RetrieveBusyHandlerType());
                _isFetchingArticlesForTheFirstTime = false;
            }

            return Task.CompletedTask;
        }

        protected override async Task Execute(IMarket parameter, CancellationToken cancellationToken = default)
        {
            if (_isFetchingArticlesForTheFirstTime)
            {
                Messenger.StartLongRunningAction(this, this.RetrieveBusyHandlerType());
                DataContext.IsAtTheTop = true;
            }

            // Cancels any fetch still using the previous source and installs a new one.
            // GetHeadlines reads its token from DataContext, so this must happen before that call.
            DataContext.FetchHeadlinesCancellationTokenSource?.Cancel();
            DataContext.FetchHeadlinesCancellationTokenSource = new CancellationTokenSource();
            var headlines = (await GetHeadlines(parameter)).OrderByDescending(x => x.PublishDate);
            var headlinePOs = _mapper.Map<IEnumerable<IHeadlinePO>>(headlines).ToArray();
            var oldHeadLines = DataContext.AllItems.ToList();
            // Fetched items that are not equal to any current item, still ordered newest first.
            var newHeadLines = GetNewHeadlines(oldHeadLines, headlinePOs);
            // Current items that share a StoryId with a new item, which the new items supersede.
            // Example: current [A,B,C], fetched [D,A2,B], where A2 is the same story as A but not
            // equal to it, gives new [D,A2], updated [A] and a merged result of [D,A2,B,C].
            var updatedHeadlines = GetUpdatedHeadlines(oldHeadLines, newHeadLines);
            // When nothing new arrives, the lists, timers and flags stay as they are, even if some
            // current items no longer appear in the fetch.
            if (newHeadLines.Any())
            {
                // NOTE: Timer of old items need to be stopped before removal, 
                // otherwise you can not get the references for them after being removed.

                foreach (var updatedHeadline in oldHeadLines.ToList())
                {
                    updatedHeadline.StopRefreshTimer();
                }
                // Drops the superseded copies, then appends the remaining current items after the
                // new ones so the newest headlines come first.
                oldHeadLines.RemoveRange(updatedHeadlines);
                newHeadLines.AddRange(oldHeadLines);

                DataContext.AllItems.ReplaceWith(newHeadLines);
                // At the top, the visible list is replaced, and it scrolls to the top only when no
                // article is open. Scrolled down with no article open, the call-to-action is shown
                // instead. Scrolled down with an article open, only AllItems changes.
                if (DataContext.IsAtTheTop && !DataContext.ArticlePO.IsVisible)
                {
                    DataContext.Items.ReplaceWith(newHeadLines);
                    DataContext.ScrollToTopInteraction.Raise(true);
                }
                else if (DataContext.IsAtTheTop && DataContext.ArticlePO.IsVisible)
                {
                    DataContext.Items.ReplaceWith(newHeadLines);
                }
                else if (!DataContext.ArticlePO.IsVisible)
                {
                    DataContext.IsCallToActionVisible = true;
                }

                // Restarts timers across the merged list, which covers both new and retained
                // items.
                foreach (var updatedHeadline in DataContext.AllItems.ToList())
                {
                    updatedHeadline.StartRefreshTimer();
                }
            }
        }

        private async Task<IEnumerable<IHeadline>> GetHeadlines(IMarket market)
        {
            // A null market selects the repository overload that takes no market.
            var headlines = market is null ? await _newsRepository.GetHeadlines(DataContext.FetchHeadlinesCancellationTokenSource.Token) : await _newsRepository.GetHeadlines(market, DataContext.FetchHeadlinesCancellationTokenSource.Token);
            return headlines;
        }
        IList<IHeadlinePO> GetUpdatedHeadlines(IList<IHeadlinePO> oldHeadlines, IList<IHeadlinePO> newHeadlines) => oldHeadlines.Where(x => newHeadlines.Any(h => h.StoryId == x.StoryId)).ToList();
        /// <summary>
        /// Contains uses IHeadlinePO equality, so an updated copy of a known story counts as new
        /// only if it is not equal to the old copy.
        /// </summary>
        IList<IHeadlinePO> GetNewHeadlines(IList<IHeadlinePO> oldHeadlines, IEnumerable<IHeadlinePO> headlines) => headlines.Where(x => !oldHeadlines.Contains(x)).ToList();
    }
}
