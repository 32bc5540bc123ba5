/*
 * Opens the crypto order confirmation screen by forwarding the confirmation parameters to the
 * generic navigate-to-view-model action for CryptoOrderConfirmationViewModel.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Common.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.ViewModels;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class NavigateToCryptoTradeConfirmation : GuardedAction<ICryptoOrderConfirmationParams>, INavigateToCryptoTradeConfirmation
{
	private readonly INavigateToViewModelAction<CryptoOrderConfirmationViewModel, ICryptoOrderConfirmationParams> _navigationAction;
	
	public NavigateToCryptoTradeConfirmation(
		INavigateToViewModelAction<CryptoOrderConfirmationViewModel, ICryptoOrderConfirmationParams> navigationAction
	)
	{
		_navigationAction = navigationAction;
	}

	protected override Task Execute(ICryptoOrderConfirmationParams parameter,
		CancellationToken cancellationToken = default)
	{
		// The inner action's guarded task is returned directly rather than awaited, with the
		// cancellation token passed along.
		return _navigationAction
			.ExecuteGuarded(parameter, cancellationToken);
	}
}
