/*
 * Registers a Mapster conversion from IStory to a new StoryPO, trimming the plain text and running
 * the HTML through ReutersHtmlFormatter. Content and ContentInHtml must therefore be non-null.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.News;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;
using Mapster;
using SOLRIRO.News.Application.Helpers;

namespace SOLRIRO.News.Application.Maps;

public class StoryPOMap : IMap
{
    public void Register()
    {
        TypeAdapterConfig<IStory, IStoryPO>
            .NewConfig()
            .MapWith(src => new StoryPO
            {
                Content = src.Content.Trim(),
                ContentInHtml = ReutersHtmlFormatter.Format(src.ContentInHtml),
            });
    }
}
