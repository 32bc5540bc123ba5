/*
 * Exposes the News application and infrastructure assemblies, each located through a type it
 * contains.
 */
using System.Reflection;
using SOLRIRO.News.Application.Storage;

namespace SOLRIRO.News.Infrastructure.Configuration;

public static class NewsModuleAssemblies
{
    public static readonly Assembly Application = typeof(INewsStorage).Assembly;

    public static readonly Assembly Infrastructure = typeof(NewsModuleAssemblies).Assembly;
}
