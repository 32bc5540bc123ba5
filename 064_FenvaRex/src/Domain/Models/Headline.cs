/*
 * Immutable news headline with a story id, title and publish date, all set once in the
 * constructor.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class Headline : IHeadline
    {
        public Headline(string storyId, string title, DateTime publishDate)
        {
            StoryId = storyId;
            Title = title;
            PublishDate = publishDate;
        }

        public string StoryId { get; }
        public string Title { get; }
        public DateTime PublishDate { get; }
    }
}
