/*
 * Acts as the view model for the news screen, holding the headline collections, busy and scroll
 * state, and the selected market. The constructor attaches the fetch action and each command
 * builder to this instance and builds the article object around the close command. Initialize runs
 * once per cycle: it hooks Items changes, starts a headline fetch for the current Market, creates
 * both cancellation sources and starts a five-minute auto-resetting timer that fetches again.
 * After Initialize, changing Market also starts a new fetch. Cleanup undoes all of this and clears
 * _isInitialized, so Initialize can run again; Dispose only calls Cleanup.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Timers;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.News.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Shared.Abstractions.Timers;
using SOLRIRO.News.Application.Actions.Interfaces;
using SOLRIRO.News.Application.Commands.Interfaces;
using SOLRIRO.News.Application.Factories.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.News
{
#pragma warning disable CS0649
    public class NewsPO : POBase, INewsPO
    {
        private readonly ITimerWrapperFactory _timerWrapperFactory;
        /// <summary>
        /// 5 minutes as 300000 milliseconds, the interval given to the timer factory.
        /// </summary>
        private readonly double _timerInterval = TimeSpan.FromMinutes(5).TotalMilliseconds;

        /// <summary>
        /// Null until Initialize and again after Cleanup; each Initialize creates a new timer.
        /// </summary>
        private ITimerWrapper _refreshTimer;
        /// <summary>
        /// A null market makes IsShowingNewsForSingleMarket false.
        /// </summary>
        private IMarket _market;

        /// <summary>
        /// Guards Initialize against running twice and stops a Market change from fetching before
        /// Initialize. Initialize's own first fetch uses whatever Market was set before it.
        /// </summary>
        private bool _isInitialized;

        public NewsPO(IFetchHeadlinesAction fetchHeadlinesAction,
            IOpenArticleCommandBuilder openArticleCommandBuilder,
            ICloseArticleCommandBuilder closeArticleCommandBuilder,
            INewHeadlinesCallToActionCommandBuilder newHeadlinesCallToActionCommandBuilder,
            IScrolledCommandBuilder scrolledCommandBuilder,
            IArticlePOFactory articlePOFactory,
            ITimerWrapperFactory timerWrapperFactory)
        {
            _timerWrapperFactory = timerWrapperFactory.NotNull(nameof(timerWrapperFactory));

            Title = LocalizationProvider["NewsTitle"];

            ScrollToTopInteraction = new CiInteraction<bool>();

            // Items and AllItems are separate collections. Only Items drives ShowNoItemsMessage
            // and the headline timer stops in Cleanup.
            Items = new CiConcurrentObservableCollection<IHeadlinePO>();
            AllItems = new CiConcurrentObservableCollection<IHeadlinePO>();

            FetchHeadlinesAction = fetchHeadlinesAction.AttachDataContext<IFetchHeadlinesAction, NewsPO>(this);

            ItemSelectedCommand = openArticleCommandBuilder.AttachDataContext<IOpenArticleCommandBuilder, NewsPO>(this)
                .BuildCommand();

            CallToActionCommand = newHeadlinesCallToActionCommandBuilder
                .AttachDataContext<INewHeadlinesCallToActionCommandBuilder, NewsPO>(this)
                .BuildCommand();

            ScrolledCommand = scrolledCommandBuilder.AttachDataContext<IScrolledCommandBuilder, NewsPO>(this)
                .BuildCommand();

            // The close command is built before the article object because the factory takes it,
            // and Cleanup later runs it through ArticlePO.CloseCommand.
            var closeArticleCommand = closeArticleCommandBuilder.AttachDataContext<ICloseArticleCommandBuilder, NewsPO>(
                    this)
                .BuildCommand();

            ArticlePO = articlePOFactory.Create(closeArticleCommand);
        }

        #region properties

        public string Title { get; }

        private bool _selected;
        public bool Selected
        {
            get => _selected;
            set
            {
                if (_selected == value)
                {
                    return;
                }

                _selected = value;
                RaisePropertyChanged(() => Selected);
            }
        }

        /// <summary>
        /// Computed on every read; its change notification comes only from
        /// ItemsOnCollectionChanged, which is hooked between Initialize and Cleanup.
        /// </summary>
        public bool ShowNoItemsMessage => !Items.Any();

        private bool _isCallToActionVisible;
        public bool IsCallToActionVisible
        {
            get => _isCallToActionVisible;
            set
            {
                if (_isCallToActionVisible == value)
                {
                    return;
                }

                _isCallToActionVisible = value;
                RaisePropertyChanged(() => IsCallToActionVisible);
            }
        }

        private bool _isAtTheTop;
        public bool IsAtTheTop
        {
            get => _isAtTheTop;
            set
            {
                if (_isAtTheTop == value)
                {
                    return;
                }

                _isAtTheTop = value;
                RaisePropertyChanged(() => IsAtTheTop);
            }
        }

        public ICiConcurrentObservableCollection<IHeadlinePO> Items { get; }
        public ICiConcurrentObservableCollection<IHeadlinePO> AllItems { get; }

        public IFetchHeadlinesAction FetchHeadlinesAction { get; }

        public IMvxAsyncCommand<IHeadlinePO> ItemSelectedCommand { get; }
        public IMvxAsyncCommand<bool> ScrolledCommand { get; }
        public IMvxAsyncCommand CallToActionCommand { get; }

        private ICiInteraction<bool> _scrollToTopInteraction;
        public ICiInteraction<bool> ScrollToTopInteraction
        {
            get => _scrollToTopInteraction;
            set
            {
                if (Equals(_scrollToTopInteraction, value))
                {
                    return;
                }

                _scrollToTopInteraction = value;
                RaisePropertyChanged(() => ScrollToTopInteraction);
            }
        }

        private IArticlePO _articlePO;
        public IArticlePO ArticlePO
        {
            get => _articlePO;
            set
            {
                if (Equals(_articlePO, value))
                {
                    return;
                }

                _articlePO = value;
                RaisePropertyChanged(() => ArticlePO);
            }
        }

        public bool IsShowingNewsForSingleMarket => Market != null;

        public IMarket Market
        {
            get => _market;
            set
            {
                // Reference comparison, so assigning the same market instance again does not
                // refetch.
                if (_market == value)
                {
                    return;
                }

                _market = value;
                // IsShowingNewsForSingleMarket is derived from Market, so it is notified together
                // with Market.
                RaisePropertyChanged(() => IsShowingNewsForSingleMarket);
                RaisePropertyChanged(() => Market);

                if (_isInitialized)
                {
                    // The fetch is started but not awaited, so the setter returns at once.
                    FetchHeadlinesAction.ExecuteGuarded(Market).FireAndForget();
                }
            }
        }

        private CancellationTokenSource _fetchArticleCancellationTokenSource;
        public CancellationTokenSource FetchArticleCancellationTokenSource
        {
            get => _fetchArticleCancellationTokenSource;
            set
            {
                if (Equals(_fetchArticleCancellationTokenSource, value))
                {
                    return;
                }

                _fetchArticleCancellationTokenSource = value;
                RaisePropertyChanged(() => FetchArticleCancellationTokenSource);
            }
        }

        private CancellationTokenSource _fetchHeadlinesCancellationTokenSource;
        public CancellationTokenSource FetchHeadlinesCancellationTokenSource
        {
            get => _fetchHeadlinesCancellationTokenSource;
            set
            {
                if (Equals(_fetchHeadlinesCancellationTokenSource, value))
                {
                    return;
                }

                _fetchHeadlinesCancellationTokenSource = value;
                RaisePropertyChanged(() => FetchHeadlinesCancellationTokenSource);
            }
        }
        
        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        private string _busyLabel;
        public string BusyLabel
        {
            get => _busyLabel;
            set
            {
                if (string.Equals(_busyLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _busyLabel = value;
                RaisePropertyChanged(() => BusyLabel);
            }
        }

        #endregion

        #region lifecycle

        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            // The flag is set before any other work, so a repeated call returns immediately even
            // while this one is still running.
            _isInitialized = true;

            // Subscribing before the first fetch lets items added by that fetch update
            // ShowNoItemsMessage.
            Items.CollectionChanged += ItemsOnCollectionChanged;

            FetchHeadlinesAction.ExecuteGuarded(Market).FireAndForget();

            IsCallToActionVisible = false;

            FetchArticleCancellationTokenSource = new CancellationTokenSource();
            FetchHeadlinesCancellationTokenSource = new CancellationTokenSource();

            _refreshTimer = _timerWrapperFactory.Create(_timerInterval);
            _refreshTimer.AutoReset = true;
            _refreshTimer.Elapsed += Refresh;
            // Each elapsed event calls Refresh, which fetches again with whatever Market is
            // current at that moment.
            _refreshTimer.Start();
        }

        public void Cleanup()
        {
            if (_refreshTimer != null)
            {
                // The timer is stopped and unhooked before disposal, so Refresh is not called
                // again after Cleanup.
                _refreshTimer.Stop();
                _refreshTimer.Elapsed -= Refresh;
                _refreshTimer.Dispose();
                _refreshTimer = null;
            }

            // Both sources are cancelled here and disposed further down, so pending fetches are
            // signalled before the sources go away.
            FetchHeadlinesCancellationTokenSource?.Cancel();
            FetchArticleCancellationTokenSource?.Cancel();

            // Iterates over a copy, so changes to Items during the loop do not affect it.
            var headlines = Items.ToList();
            foreach (var headlinePo in headlines)
            {
                headlinePo.StopRefreshTimer();
            }

            // Closing the article is started but not awaited.
            ArticlePO.CloseCommand.ExecuteAsync().FireAndForget();

            if (Items != null)
            {
                // Unhooking before Clear means the clear does not raise a ShowNoItemsMessage
                // notification.
                Items.CollectionChanged -= ItemsOnCollectionChanged;
                Items.Clear();
            }

            AllItems?.Clear();

            // Resets the scroll state, so the next Initialize starts with the list marked as at
            // the top.
            IsAtTheTop = true;

            FetchArticleCancellationTokenSource?.Dispose();
            // Assigning through the property raises a change notification, and the null value
            // means a disposed source is never reused; Initialize creates new ones.
            FetchArticleCancellationTokenSource = null;
            FetchHeadlinesCancellationTokenSource?.Dispose();
            FetchHeadlinesCancellationTokenSource = null;

            // Clearing the flag lets a later Initialize set everything up again, and stops Market
            // changes from fetching in the meantime.
            _isInitialized = false;
        }

        #endregion

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is released; only Dispose() reaches Cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            Cleanup();
        }

        #endregion

        /// <summary>
        /// Timer handler that repeats the same fetch as Initialize, using the Market set when the
        /// timer fires.
        /// </summary>
        private void Refresh(object sender, ElapsedEventArgs e)
        {
            FetchHeadlinesAction.ExecuteGuarded(Market).FireAndForget();
        }

        /// <summary>
        /// Raised for every change to Items, including adds, removes and resets, so the empty-list
        /// message stays in step.
        /// </summary>
        private void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(() => ShowNoItemsMessage);
        }
    }
#pragma warning restore CS0649
}
