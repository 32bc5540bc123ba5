/*
 * Produces JavaScript source as strings, either wrapping a given script or injecting given CSS.
 */
namespace SOLRIRO.Inbox.Application.Services.Interfaces
{
    public interface IJavaScriptService
    {
        string OnReady(string script);
        /// <summary>
        /// The callback is passed as a string, not as a delegate.
        /// </summary>
        string InjectCss(string css, string callback);
    }
}
