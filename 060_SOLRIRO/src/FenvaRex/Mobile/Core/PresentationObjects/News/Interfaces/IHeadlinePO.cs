/*
 * Contract for one headline. Headlines can be compared for equality, and each one has a refresh
 * timer that callers start and stop around list changes.
 */
using System;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces;

public interface IHeadlinePO : IPOBase, ITextSourceHolder, IEquatable<IHeadlinePO>
{
    string StoryId { get; }
    string Title { get; }
    DateTime PublishDate { get; }
    bool IsReadByUser { get; set; }
    void StartRefreshTimer();
    void StopRefreshTimer();
}
