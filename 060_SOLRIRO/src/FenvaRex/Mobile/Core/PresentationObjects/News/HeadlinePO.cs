/*
 * Holds one news headline for binding: a fixed title, publish date and story id, plus a read flag
 * that raises change notifications. StartRefreshTimer waits until the next whole minute, raises a
 * PublishDate notification once, and then starts an auto-resetting 15-second timer that keeps
 * raising it so bindings re-read the date. StopRefreshTimer stops that timer and also cancels a
 * start that is still waiting, through _canStartTimer. Equality and hashing use the title, publish
 * date and story id, so the read flag never affects equality.
 */
using System;
using System.Diagnostics;
using System.Timers;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Shared.Abstractions.Timers;

namespace FenvaRex.Mobile.Core.PresentationObjects.News
{
#pragma warning disable CS0649
    [DebuggerDisplay("{StoryId}: {Title}")]
    public class HeadlinePO : POBase, IHeadlinePO
    {
        private readonly ITaskFactory _taskFactory;
        /// <summary>
        /// 15 seconds as 15000 milliseconds, the interval given to the timer factory.
        /// </summary>
        private readonly double _refreshInterval = TimeSpan.FromSeconds(15).TotalMilliseconds;
        private readonly ITimerWrapper _refreshTimer;

        /// <summary>
        /// Set by StartRefreshTimer and cleared by StopRefreshTimer, so a delayed start that is
        /// already waiting will not start the timer after a stop.
        /// </summary>
        private bool _canStartTimer;

        public HeadlinePO(string title,
            DateTime publishDate,
            bool isReadByUser,
            string storyId,
            ITaskFactory taskFactory,
            ITimerWrapperFactory timerWrapperFactory)
        {
            _taskFactory = taskFactory.NotNull(nameof(taskFactory));
            timerWrapperFactory.NotNull(nameof(timerWrapperFactory));

            // The timer is only configured here and only started from StartRefreshTimer.
            _refreshTimer = timerWrapperFactory.Create(_refreshInterval);
            _refreshTimer.AutoReset = true;
            _refreshTimer.Elapsed += OnRefresh;

            Title = title;
            PublishDate = publishDate;
            IsReadByUser = isReadByUser;
            StoryId = storyId;
        }

        public string Title { get; }

        public DateTime PublishDate { get; }

        private bool _isReadByUser;
        public bool IsReadByUser
        {
            get => _isReadByUser;
            set
            {
                if (_isReadByUser == value)
                {
                    return;
                }

                _isReadByUser = value;
                RaisePropertyChanged(() => IsReadByUser);
            }
        }

        /// <summary>
        ///     Gets the story id.
        /// </summary>
        public string StoryId { get; }

        public void StartRefreshTimer()
        {
            // Enabled stays false while the initial delay is pending, so a second call queues
            // another delayed task; the check after the delay keeps the timer from being started
            // twice.
            if (_refreshTimer.Enabled)
            {
                return;
            }

            _canStartTimer = true;

            _taskFactory.CreateAndRun(async () =>
            {
                // Delays to the start of the next minute: if the current UTC second is 45, the
                // wait is 15 seconds; if it is 0, the wait is a full 60 seconds.
                var interval = TimeSpan.FromSeconds(60 - DateTimeProvider.UtcNow.Second);

                await _taskFactory.Delay(interval);

                Refresh();

                // Skip the start if another delayed task already started the timer or
                // StopRefreshTimer ran during the delay.
                if (_refreshTimer.Enabled || !_canStartTimer)
                {
                    return;
                }

                _refreshTimer.Start();
            });
        }

        public void StopRefreshTimer()
        {
            _refreshTimer.Stop();
            _canStartTimer = false;
        }

        public bool Equals(IHeadlinePO other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The title comparison is culture-sensitive, matching the CurrentCulture comparer used
            // in GetHashCode, so equal headlines get equal hashes.
            return string.Equals(Title, other.Title, StringComparison.CurrentCulture) &&
                   PublishDate.Equals(other.PublishDate) &&
                   StoryId == other.StoryId;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires an exact type match, so a derived type never equals a HeadlinePO.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((HeadlinePO)obj);
        }

        public override int GetHashCode()
        {
            // Multiplying by 397 and XOR-ing mixes the three fields; unchecked lets the
            // multiplication wrap instead of throwing on overflow.
            unchecked
            {
                var hashCode = Title != null ? StringComparer.CurrentCulture.GetHashCode(Title) : 0;
                hashCode = (hashCode * 397) ^ PublishDate.GetHashCode();
                hashCode = (hashCode * 397) ^ StoryId.GetHashCode();
                return hashCode;
            }
        }

        private void OnRefresh(object sender, ElapsedEventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            // No value changes; the notification only makes bindings read PublishDate again.
            RaisePropertyChanged(() => PublishDate);
        }
    }
#pragma warning restore CS0649
}
