/*
 * Immutable IWebLink whose title and URL are stored exactly as passed.
 */
using FenvaRex.Domain.Models.WebLinks.Interfaces;

namespace FenvaRex.Domain.Models.WebLinks;

public class WebLink : IWebLink
{
    public WebLink(string title, string url)
    {
        Title = title;
        Url = url;
    }

    public string Title { get; }
    public string Url { get; }
}
