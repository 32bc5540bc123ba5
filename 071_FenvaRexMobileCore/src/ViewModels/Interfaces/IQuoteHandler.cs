/*
 * Combines quote properties with resetting, plus a quote cancel that shows a snackbar.
 */
using FenvaRex.Mobile.Core.Property.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IQuoteHandler:IQuoteProperties, IResettableViewModel
    {
        void CancelQuoteWithSnackbar();
    }
}
