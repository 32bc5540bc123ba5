/*
 * Contract for an article's story body, held both as HTML and as plain content.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

public interface IStoryPO : IPOBase, ITextSourceHolder
{
    string ContentInHtml { get; set; }
    string Content { get; set; }
}
