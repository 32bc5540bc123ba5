/*
 * Holds one news article's view state: headline and story objects, visibility and loading flags,
 * and a close command fixed at construction. Every settable property stores its value through the
 * base class's SetPropertyValue with its own backing field, so whatever change handling POBase
 * provides applies to all four.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.News;

public class ArticlePO : POBase, IArticlePO
{
    private IHeadlinePO _headlinePO;
    private IStoryPO _storyPO;
    private bool _isVisible;
    private bool _isLoading;

    public ArticlePO(IMvxAsyncCommand closeCommand)
    {
        CloseCommand = closeCommand;
    }

    public IMvxAsyncCommand CloseCommand { get; }

    public IHeadlinePO HeadlinePO
    {
        get => _headlinePO;
        set => SetPropertyValue(ref _headlinePO, value);
    }

    public IStoryPO StoryPO
    {
        get => _storyPO;
        set => SetPropertyValue(ref _storyPO, value);
    }

    public bool IsVisible
    {
        get => _isVisible;
        set => SetPropertyValue(ref _isVisible, value);
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetPropertyValue(ref _isLoading, value);
    }
}
