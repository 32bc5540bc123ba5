/*
 * Closes the open article by hiding it and cancelling any story fetch in progress. It then
 * installs a fresh token source so the next OpenArticleCommandBuilder fetch starts uncancelled.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.News.Application.Commands.Interfaces;

namespace SOLRIRO.News.Application.Commands;

public class CloseArticleCommandBuilder : AsyncGuardedDataContextCommandBuilder<INewsPO>, ICloseArticleCommandBuilder
{
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        DataContext.ArticlePO.IsVisible = false;
        DataContext.FetchArticleCancellationTokenSource?.Cancel();
        DataContext.FetchArticleCancellationTokenSource = new CancellationTokenSource();

        return Task.CompletedTask;
    }

    protected override bool CanExecute()
    {
        // Closing is allowed only while the article is visible, so a second close does nothing.
        return base.CanExecute() && DataContext.ArticlePO.IsVisible;
    }
}
