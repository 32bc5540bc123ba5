/*
 * Reports whether a popup is pending and exposes the task that presents it.
 */
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Services
{
    public interface IRegulatoryMessagesService
    {
        bool ShouldShowAnyPopups();

        Task PresentedPopup { get; }
    }
}
