/*
 * Contract for an open article: its headline and story body, visibility and loading flags, and a
 * command that closes it.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

public interface IArticlePO : IPOBase, ITextSourceHolder
{
    IHeadlinePO HeadlinePO { get; set; }
    IStoryPO StoryPO { get; set; }
    bool IsVisible { get; set; }
    bool IsLoading { get; set; }
    IMvxAsyncCommand CloseCommand { get; }
}
