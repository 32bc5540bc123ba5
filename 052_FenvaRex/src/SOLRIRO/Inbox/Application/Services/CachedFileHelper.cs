/*
 * Memoises resource reads for the life of the instance. Each distinct path-and-name pair is read
 * once through IFileHelper, and later calls return the stored text. Entries are never removed.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using FenvaRex.Mobile.Core.Helpers;
using SOLRIRO.Inbox.Application.Services.Interfaces;

namespace SOLRIRO.Inbox.Application.Services;

public class CachedFileHelper : ICachedFileHelper
{
    private readonly IFileHelper _fileHelper;
    private readonly Dictionary<string, string> _cache;

    public CachedFileHelper(
        IFileHelper fileHelper)
    {
        _fileHelper = fileHelper;
        _cache = new Dictionary<string, string>();
    }

    public string ReadFile(string fileName, string path)
    {
        // The key is plain concatenation, so ("A.", "b.css") and ("A.b", ".css") share one entry,
        // "A.b.css".
        var filePath = path + fileName;
        var foundInCache = _cache.TryGetValue(filePath, out var content);

        if (foundInCache)
        {
            return content!;
        }

        content = _fileHelper.ReadFileFromResources(fileName, path);
        _cache[filePath] = content;

        return content;
    }
}
