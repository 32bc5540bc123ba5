/*
 * Builds scripts for web content from embedded templates that hold a token placeholder. OnReady
 * wraps any script in the OnReady template. InjectCss fills the AddCss template with
 * Base64-encoded CSS, appends the optional callback, and wraps the result in OnReady. Templates
 * come through the cached helper, so each file is read once.
 */
using System;
using System.Text;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Helpers;
using SOLRIRO.Inbox.Application.Services.Interfaces;

namespace SOLRIRO.Inbox.Application.Services;

public class JavaScriptService : IJavaScriptService
{
    /// <summary>
    /// Every occurrence of this marker in a template is replaced, so a template that holds it twice
    /// receives the value twice.
    /// </summary>
    private const string Token = "//SOLRIRO-TOKEN//";
    private const string ResourcePath = "FenvaRex.Mobile.Core.Resources.JavaScriptFiles.";
    private readonly ICachedFileHelper _cachedFileHelper;

    public JavaScriptService(
        ICachedFileHelper cachedFileHelper)
    {
        _cachedFileHelper = cachedFileHelper;
    }

    public string OnReady(string script)
    {
        return ReadScript(ScriptFileNames.OnReady).Replace(Token, script);
    }

    public string InjectCss(string css, string? callback)
    {
        var builder = new StringBuilder();
        builder.AppendLine(BuildScriptAddingCss(css));
        // A null callback appends only a line break, so the injected script is then just the CSS
        // step.
        builder.AppendLine(callback);

        var scriptToInject = builder.ToString();
        return OnReady(scriptToInject);
    }

    private string BuildScriptAddingCss(string css)
    {
        var addCssFileContent = ReadScript(ScriptFileNames.AddCss);
        return addCssFileContent.Replace(Token, EncodeCss(css));
    }

    /// <summary>
    /// For example, "a{}" becomes "YXt9". Base64 output holds only letters, digits, '+', '/' and
    /// '=', so quotes or newlines in the CSS never appear in the script text.
    /// </summary>
    private string EncodeCss(string css)
    {
        var plainTextBytes = Encoding.UTF8.GetBytes(css);
        return Convert.ToBase64String(plainTextBytes);
    }

    private string ReadScript(string scriptName)
    {
        return _cachedFileHelper.ReadFile(scriptName, ResourcePath);
    }

    private static class ScriptFileNames
    {
        public const string OnReady = "OnReady.js";
        public const string AddCss = "AddCss.js";
    }
}
