using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

/// <summary>The confirmation of a placed order, where its stop, limit and expiry can still be edited.</summary>
public interface IOrderConfirmationViewModel : ITransactionConfirmationViewModel, IEditOrderViewModel
{
}
