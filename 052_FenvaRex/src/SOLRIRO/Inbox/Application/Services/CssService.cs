/*
 * Produces body-colour CSS from an embedded template. The template is read once through the cached
 * helper, and on every call its two placeholder colours are swapped for the caller's values.
 */
using System;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Helpers;
using SOLRIRO.Inbox.Application.Services.Interfaces;

namespace SOLRIRO.Inbox.Application.Services;

public class CssService : ICssService
{
    private const string ResourcePath = "FenvaRex.Mobile.Core.Resources.CssFiles.";

    private readonly ICachedFileHelper _cachedFileHelper;

    public CssService(
        ICachedFileHelper cachedFileHelper)
    {
        _cachedFileHelper = cachedFileHelper;
    }

    /// <summary>
    /// Replace is ordinal and case-sensitive, so only exact "#FFFFFF" and "#000000" change. The
    /// order matters: a background of "#000000" would itself be rewritten to the foreground by the
    /// second Replace.
    /// </summary>
    public string SetBodyColor(string background, string foreground)
    {
        return ReadCssFile(CssFileNames.AdjustBodyColor)
            .Replace("#FFFFFF", background)
            .Replace("#000000", foreground);
    }

    private string ReadCssFile(string cssFileName)
    {
        return _cachedFileHelper.ReadFile(cssFileName, ResourcePath);
    }

    private static class CssFileNames
    {
        public const string AdjustBodyColor = "AdjustBodyColor.css";
    }
}
