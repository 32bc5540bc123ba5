/*
 * Joins the transaction confirmation and order editing contracts without adding members.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

public interface IOrderConfirmationViewModel : ITransactionConfirmationViewModel, IEditOrderViewModel
{
}
