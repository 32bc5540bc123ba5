using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    /// <summary>The message popup the server has for the signed-in client account.</summary>
    public interface IRegulatoryMessagesService
    {
        /// <summary>Whether a popup is still to be shown or being shown (the first ask starts presenting it).</summary>
        bool ShouldShowAnyPopups();

        /// <summary>Completes when the popup was shown and closed, or there was none; null before the first ask.</summary>
        Task PresentedPopup { get; }
    }
}
