/*
 * Builds NewsPO instances, handing every one the same injected headline fetch action, the open,
 * close, call-to-action and scroll command builders, the ArticlePO factory and the timer factory.
 * The plain Create returns a NewsPO with no market. The market overload builds the same object and
 * then sets Market on it.
 */
using FenvaRex.Domain.Adapter.Factories;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Commands.News.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.News;
using SOLRIRO.News.Application.Actions.Interfaces;
using SOLRIRO.News.Application.Commands.Interfaces;
using SOLRIRO.News.Application.Factories;
using SOLRIRO.News.Application.Factories.Interfaces;
using SOLRIRO.News.Contracts.Factories;

namespace SOLRIRO.News.Application.Factories;

public class NewsPOFactory : INewsPOFactory
{
    /// <summary>
    /// These instances are shared by every NewsPO this factory creates; they are not built per
    /// call.
    /// </summary>
    private readonly IFetchHeadlinesAction _fetchHeadlinesAction;
    private readonly IOpenArticleCommandBuilder _openArticleCommandBuilder;
    private readonly ICloseArticleCommandBuilder _closeArticleCommandBuilder;
    private readonly INewHeadlinesCallToActionCommandBuilder _newHeadlinesCallToActionCommandBuilder;
    private readonly IScrolledCommandBuilder _scrolledCommandBuilder;
    private readonly IArticlePOFactory _articlePOFactory;
    private readonly ITimerWrapperFactory _timerWrapperFactory;

    public NewsPOFactory(
        IFetchHeadlinesAction fetchHeadlinesAction,
        IOpenArticleCommandBuilder openArticleCommandBuilder,
        ICloseArticleCommandBuilder closeArticleCommandBuilder,
        INewHeadlinesCallToActionCommandBuilder newHeadlinesCallToActionCommandBuilder,
        IScrolledCommandBuilder scrolledCommandBuilder,
        IArticlePOFactory articlePOFactory,
        ITimerWrapperFactory timerWrapperFactory)
    {
        _fetchHeadlinesAction = fetchHeadlinesAction;
        _openArticleCommandBuilder = openArticleCommandBuilder;
        _closeArticleCommandBuilder = closeArticleCommandBuilder;
        _newHeadlinesCallToActionCommandBuilder = newHeadlinesCallToActionCommandBuilder;
        _scrolledCommandBuilder = scrolledCommandBuilder;
        _articlePOFactory = articlePOFactory;
        _timerWrapperFactory = timerWrapperFactory;
    }

    public IPOBase Create()
    {
        // A new NewsPO is built on each call. The arguments follow the NewsPO constructor order,
        // so any reordering must match it.
        return new NewsPO(
            _fetchHeadlinesAction, 
            _openArticleCommandBuilder, 
            _closeArticleCommandBuilder,  
            _newHeadlinesCallToActionCommandBuilder, 
            _scrolledCommandBuilder,
            _articlePOFactory,
            _timerWrapperFactory);
    }

    public IPOBase Create(IMarket market)
    {
        // Create always builds a NewsPO, so the as cast yields non-null here. Market is set after
        // construction, so the constructor runs without it.
        var newsPO = Create() as NewsPO;
        newsPO.Market = market;

        return newsPO;
    }
}
