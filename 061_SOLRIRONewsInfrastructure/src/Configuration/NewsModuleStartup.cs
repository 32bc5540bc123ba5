/*
 * Extension method that registers the News module's storage, factories and maps in a DryIoc
 * container, so it must run before any of them are resolved.
 */
using DryIoc;
using System.Diagnostics.CodeAnalysis;
using SOLRIRO.News.Application.Factories;
using SOLRIRO.News.Application.Factories.Interfaces;
using SOLRIRO.News.Application.Maps;
using SOLRIRO.News.Application.Storage;
using SOLRIRO.News.Contracts.Factories;
using SOLRIRO.News.Infrastructure.Storage;

namespace SOLRIRO.News.Infrastructure.Configuration;

[ExcludeFromCodeCoverage]
public static class NewsModuleStartup
{
    public static void AddNewsModule(this IContainer container)
    {
        container.Register<INewsStorage, NewsStorage>(Reuse.Singleton);
        // With no reuse argument DryIoc registers transiently, so each resolve yields a new
        // factory instance.
        container.Register<INewsPOFactory, NewsPOFactory>();
        container.Register<IArticlePOFactory,ArticlePOFactory>();
        container.Register<HeadlinePOMap>(Reuse.Singleton);
        container.Register<StoryPOMap>(Reuse.Singleton);
    }
}
