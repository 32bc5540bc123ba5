/*
 * Contract for the news list state: the full headline set and the visible subset, the open
 * article, cancellation sources for each fetch, and flags and commands for scrolling,
 * call-to-action and selection, optionally limited to one market.
 */
using System;
using System.Threading;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

public interface INewsPO : IPOBase, ITextSourceHolder, ICollectionItem, IBusyHandler, IDisposable, IInitialize, ICleanup
{
    /// <summary>
    /// The shown list. FetchHeadlinesAction replaces it only while the user is at the top;
    /// otherwise it shows the call-to-action instead.
    /// </summary>
    ICiConcurrentObservableCollection<IHeadlinePO> Items { get; }
    /// <summary>
    /// Every headline fetched so far, kept current on each fetch even when Items is left unchanged.
    /// </summary>
    ICiConcurrentObservableCollection<IHeadlinePO> AllItems { get; }
    IArticlePO ArticlePO { get; set; }
    CancellationTokenSource FetchArticleCancellationTokenSource { get; set; }
    /// <summary>
    /// FetchHeadlinesAction cancels this source and replaces it on every run.
    /// </summary>
    CancellationTokenSource FetchHeadlinesCancellationTokenSource { get; set; }
    IMvxAsyncCommand CallToActionCommand { get; }
    ICiInteraction<bool> ScrollToTopInteraction { get; }
    IMvxAsyncCommand<bool> ScrolledCommand { get; }
    bool IsCallToActionVisible { get; set; }
    bool IsAtTheTop { get; set; }
    bool IsShowingNewsForSingleMarket { get; }
    bool ShowNoItemsMessage { get; }
    IMvxAsyncCommand<IHeadlinePO> ItemSelectedCommand { get; }

    IMarket Market { get; set; }
}
