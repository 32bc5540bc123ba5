/*
 * Platform hook that shows a dialog or action sheet and completes with its result or chosen
 * option.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IDialogPresenter
    {
        Task<IDialogResult> Present(IDialog dialog);

        Task<IActionSheetOption> Present(IActionSheet actionSheet);
    }
}
