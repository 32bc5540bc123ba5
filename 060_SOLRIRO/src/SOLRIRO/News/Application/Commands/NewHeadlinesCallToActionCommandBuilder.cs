/*
 * Handles the new-headlines call to action. It hides the prompt, refills Items from AllItems
 * through ReplaceWith, and raises ScrollToTopInteraction with true.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using SOLRIRO.News.Application.Commands.Interfaces;
using System.Threading;
using System.Threading.Tasks;

namespace SOLRIRO.News.Application.Commands;

public class NewHeadlinesCallToActionCommandBuilder : AsyncGuardedDataContextCommandBuilder<INewsPO>, INewHeadlinesCallToActionCommandBuilder
{
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        DataContext.IsCallToActionVisible = false;
        DataContext.Items.ReplaceWith(DataContext.AllItems);
        DataContext.ScrollToTopInteraction.Raise(true);

        return Task.CompletedTask;
    }
}
