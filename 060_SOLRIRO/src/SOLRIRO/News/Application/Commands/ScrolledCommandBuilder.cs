/*
 * Tracks whether the headline list is scrolled to the top. Reaching the top also refills Items
 * from AllItems and hides the call to action, the same reset
 * NewHeadlinesCallToActionCommandBuilder performs, minus the scroll request.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.News.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using System.Threading;
using System.Threading.Tasks;

namespace SOLRIRO.News.Application.Commands;

public class ScrolledCommandBuilder : AsyncGuardedDataContextCommandBuilder<INewsPO, bool>, IScrolledCommandBuilder
{
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override Task ExecuteCommandAction(bool parameter, CancellationToken cancellationToken = default)
    {
        // With no data context, the scroll event is ignored.
        if (DataContext == null)
        {
            return Task.CompletedTask;
        }

        DataContext.IsAtTheTop = parameter;

        if (parameter)
        {
            DataContext.Items.ReplaceWith(DataContext.AllItems);
            DataContext.IsCallToActionVisible = false;
        }

        return Task.CompletedTask;
    }
}
