/*
 * Exposes story text both as plain content and as HTML.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IStory
    {
        string Content { get; }

        string ContentInHtml { get; }
    }
}
