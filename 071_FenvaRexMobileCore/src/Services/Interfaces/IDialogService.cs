/*
 * Contract for showing dialogs and action sheets, and for blocking on a task's result.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IDialogService
    {
        Task<IDialogResult> ShowDialog(IDialog dialog);

        Task<IActionSheetOption> ShowActionSheet(IActionSheet actionSheet);

        T GetResultSynchronously<T>(Task<T> task);
    }
}
