using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>
    /// Host-facing: shows a dialog or an action sheet on the platform and reports what the user chose.
    /// </summary>
    public interface IDialogPresenter
    {
        Task<IDialogResult> Present(IDialog dialog);

        /// <returns>The option chosen, or null when the sheet was cancelled.</returns>
        Task<IActionSheetOption> Present(IActionSheet actionSheet);
    }
}
