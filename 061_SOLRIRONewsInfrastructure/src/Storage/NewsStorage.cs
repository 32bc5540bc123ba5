/*
 * Keeps read-news records, mapping a string to headline and read-time pairs, under a single key in
 * the injected key-value store.
 */
using SOLRIRO.News.Application.Storage;
using System.Collections.Generic;
using System;
using SOLRIRO.Shared.Abstractions.Storage;

namespace SOLRIRO.News.Infrastructure.Storage;

public class NewsStorage : INewsStorage
{
    private readonly IStorage _storage;


    public Dictionary<string, HashSet<(string headline, DateTime readAt)>> ReadNews
    {
        // The key comes from nameof, so renaming this property changes it; an empty dictionary is
        // the fallback.
        get => _storage.GetValueOrDefault(nameof(ReadNews), new Dictionary<string, HashSet<(string headline, DateTime readAt)>>());
        set => _storage.AddOrUpdateValue(nameof(ReadNews), value);
    }

    public NewsStorage(IStorage storage)
    {
        _storage = storage;
    }
}
