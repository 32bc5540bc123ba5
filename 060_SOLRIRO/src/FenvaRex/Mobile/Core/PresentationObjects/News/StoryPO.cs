/*
 * Presentation object holding a story's plain text and its HTML form. It raises a change
 * notification only when a value really changes, so bound views are not refreshed by repeated
 * identical assignments.
 */
using System;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.News;

public class StoryPO : POBase,
    IStoryPO
{
    private string _contentInHtml;
    private string _content;

    public string ContentInHtml
    {
        get => _contentInHtml;
        set
        {
            // Ordinal comparison also treats two nulls as equal, so setting null again raises
            // nothing.
            if (string.Equals(_contentInHtml, value, StringComparison.Ordinal))
            {
                return;
            }

            _contentInHtml = value;
            RaisePropertyChanged(nameof(ContentInHtml));
        }
    }

    public string Content
    {
        get => _content;
        set
        {
            if (string.Equals(_content, value, StringComparison.Ordinal))
            {
                return;
            }

            _content = value;
            RaisePropertyChanged(nameof(Content));
        }
    }
}
