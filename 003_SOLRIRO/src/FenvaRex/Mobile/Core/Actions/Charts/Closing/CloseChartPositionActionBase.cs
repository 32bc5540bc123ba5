/*
 * Shared base for chart closing actions whose result is an OrderOnChartClosingState. It adds one
 * helper that shows a normal snackbar through the dialog service, resolved from the MvvmCross
 * container each time.
 */
using MvvmCross;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing
{
    public abstract class CloseChartPositionActionBase<TDataContext, TCommandParameter> : GuardedDataContextResultAction<TDataContext, TCommandParameter, OrderOnChartClosingState>
    {
        /// <summary>
        /// Callers pass a title resource as key and the body text as message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ShowSnackbarMessage(string key, string message)
        {
            Mvx.IoCProvider.Resolve<IDialogService>()
                .ShowNormalSnackbarMessage(key, message);
        }
    }
}
