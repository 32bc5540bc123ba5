/*
 * Read-only view of a headline: story id, title and publish date.
 */
using System;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IHeadline
    {
        string StoryId { get; }

        string Title { get; }

        DateTime PublishDate { get; }
    }
}
