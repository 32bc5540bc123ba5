/*
 * Creates a new ArticlePO around the given close command on each call.
 */
using FenvaRex.Mobile.Core.PresentationObjects.News;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.News.Application.Factories.Interfaces;

namespace SOLRIRO.News.Application.Factories;

public class ArticlePOFactory : IArticlePOFactory
{
    public IArticlePO Create(IMvxAsyncCommand closeCommand)
    {
        return new ArticlePO(closeCommand);
    }
}
