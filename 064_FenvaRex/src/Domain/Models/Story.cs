/*
 * Immutable pair of plain-text and HTML content, stored as passed with no conversion between them.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class Story : IStory
    {
        public Story(string content, string contentInHtml)
        {
            Content = content;
            ContentInHtml = contentInHtml;
        }

        public string Content { get; }
        public string ContentInHtml { get; }
    }
}
