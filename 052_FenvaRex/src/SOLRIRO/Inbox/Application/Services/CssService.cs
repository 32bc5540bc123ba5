/*
 * Produces body-colour CSS from an embedded template. The template is read once through the cached
 * helper, and on every call its two placeholder colours are swapped for the caller's values.
 */
using System;
using System.Text.RegularExpressions;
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
    /// Matching is case-sensitive, so only exact "#FFFFFF" and "#000000" change. Both are replaced
    /// in a single pass, so a substituted value is never rewritten by the other replacement.
    /// </summary>
    public string SetBodyColor(string background, string foreground)
    {
        return Regex.Replace(
            ReadCssFile(CssFileNames.AdjustBodyColor),
            "#FFFFFF|#000000",
            m => m.Value == "#FFFFFF" ? background : foreground);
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
