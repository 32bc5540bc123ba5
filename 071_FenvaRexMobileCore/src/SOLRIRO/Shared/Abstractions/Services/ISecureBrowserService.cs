using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    /// <summary>Host-facing: opens a web address in the platform's browser.</summary>
    public interface ISecureBrowserService
    {
        Task OpenAsync(string url);
    }
}
