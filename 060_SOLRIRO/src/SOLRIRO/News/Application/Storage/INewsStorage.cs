/*
 * Holds read-news records under string keys, each a headline paired with its read time.
 */
using System;
using System.Collections.Generic;
namespace SOLRIRO.News.Application.Storage;

public interface INewsStorage
{
    Dictionary<string, HashSet<(string headline, DateTime readAt)>> ReadNews { get; set; }
}
