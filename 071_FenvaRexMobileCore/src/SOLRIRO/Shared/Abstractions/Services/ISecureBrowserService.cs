/*
 * Opens a URL asynchronously in a secure browser.
 */
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    public interface ISecureBrowserService
    {
        Task OpenAsync(string url);
    }
}
