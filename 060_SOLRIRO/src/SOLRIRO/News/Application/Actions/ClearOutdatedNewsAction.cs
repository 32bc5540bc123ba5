/*
 * Prunes the current user's read-news records, which are (story id, publish date) pairs kept per
 * logon username in INewsStorage.ReadNews. It drops pairs published a month or more ago. Nothing
 * happens without a user or a stored entry.
 */
using System;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.News.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.News.Application.Storage;

namespace SOLRIRO.News.Application.Actions;

public class ClearOutdatedNewsAction : GuardedAction, IClearOutdatedNewsAction
{
    private readonly IUserRepository _userRepository;
    private readonly INewsStorage _newsStorage;

    public ClearOutdatedNewsAction(
        IUserRepository userRepository,
        INewsStorage newsStorage)
    {
        _userRepository = userRepository;

        _newsStorage = newsStorage;
    }

    /// <summary>
    /// AddMonths clamps the day, so on March 31 the cutoff falls on the last day of February.
    /// </summary>
    private DateTime MonthAgo => DateTimeProvider.UtcNow.AddMonths(-1);

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        await Task.CompletedTask;

        if (_userRepository.TryGetUser(out var user)
            && _newsStorage.ReadNews.TryGetValue(user.LogonUsername, out var readNews))
        {
            ClearOutdatedNews(readNews, user.LogonUsername);
        }
    }

    private void ClearOutdatedNews(System.Collections.Generic.HashSet<(string storyId, DateTime publishDate)> readNews, string username)
    {
        // Entries dated exactly at the cutoff are removed too. When nothing is removed, storage is
        // left untouched; otherwise the set is written back by reassigning ReadNews.
        if(readNews.RemoveWhere(x => x.publishDate <= MonthAgo) == 0)
        {
            return;
        }

        var dict = _newsStorage.ReadNews;
        dict[username] = readNews;
        _newsStorage.ReadNews = dict;
    }
}
