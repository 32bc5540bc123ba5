/*
 * Tells the user, with an alert, that an order was filled or partially filled, and offers to jump
 * to open positions. Dialog creation and display run on the main thread through the dispatcher.
 * The change's Quantity picks the message. Zero means a full fill, reported with OriginalQuantity.
 * Any other value means a partial fill, reported with Quantity. For cash-equity users the quantity
 * shown first goes through the formatted-decimal factory. Choosing the first button pops
 * navigation to the root and then runs the positions action.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Base;
using MvvmCross.Navigation;
using MvvmCross.Presenters.Hints;
using SOLRIRO.Portfolio.Contracts.Actions;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.TradeTicketV2.Application.Services.Dialog;

public class OrdersV2DialogService : IOrdersV2DialogService
{
	private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;

	private readonly IDialogService _dialogService;

	private readonly ILocalizationProvider _localizationProvider;

	private readonly IUserRepository _userRepository;

	private readonly IFormattedDecimalFactory _formattedDecimalFactory;

	private readonly IMvxNavigationService _navigationService;

	private readonly INavigateToPositionsAction _navigateToPositionsAction;

	public OrdersV2DialogService(IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher, IDialogService dialogService, ILocalizationProvider localizationProvider, IUserRepository userRepository, IFormattedDecimalFactory formattedDecimalFactory, IMvxNavigationService navigationService, INavigateToPositionsAction navigateToPositionsAction)
	{
		_mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
		_dialogService = dialogService;
		_localizationProvider = localizationProvider;
		_userRepository = userRepository;
		_formattedDecimalFactory = formattedDecimalFactory;
		_navigationService = navigationService;
		_navigateToPositionsAction = navigateToPositionsAction;
	}

	public Task ShowOrderFilled(OrderV2Change change)
	{
		return _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync((Func<Task>)async delegate
		{
			// Only the first button, labelled ShowPositionAction, navigates; choosing Ok or any
			// other option just closes the dialog.
			if ((await ShowOrderFilledDialog(change)).Option == DialogOption.First)
			{
				await NavigateToOpenPositions();
			}
		});
	}

	private Task<IDialogResult> ShowOrderFilledDialog(OrderV2Change change)
	{
		string marketName = change.MarketName;
		Direction orderDirectionId = change.OrderDirectionId;
		decimal? fillLevel = change.FillLevel;
		// Buy maps to the Bought text; every other direction value maps to Sold.
		string directionText = orderDirectionId == Direction.Buy ? _localizationProvider["Bought"] : _localizationProvider["Sold"];
		string message;
		IDialog dialog;
		// For example, Quantity 0 with OriginalQuantity 5 gives the full-fill message with 5,
		// while Quantity 2 gives the partial message with 2.
		if (change.Quantity == 0m)
		{
			decimal? originalQuantity = GetQuantity(change.OriginalQuantity);
			// Format arguments are direction text, quantity, market name, then fill level; a null
			// fill level or quantity is formatted as empty text.
			message = string.Format(_localizationProvider["OrderHasBeenFilledMessageFormat"], directionText, originalQuantity, marketName, fillLevel);
		}
		else
		{
			decimal? quantity = GetQuantity(change.Quantity);
			message = string.Format(_localizationProvider["OrderHasBeenPartiallyFilledMessageFormat"], directionText, quantity, marketName, fillLevel);
		}
		dialog = DialogBuilder.Builder.AddMessage(message).AddFirstButton(_localizationProvider["ShowPositionAction"]).AddSecondButton(_localizationProvider["Ok"])
			.AddStyle(DialogStyle.Alert)
			.Create();
		return _dialogService.ShowDialog(dialog);
	}

	private decimal? GetQuantity(decimal? quantity)
	{
		// Only cash-equity users get the quantity passed through the factory with 0 as its second
		// argument; for others the value is shown unchanged.
		if (_userRepository.IsCashEquityUserLoggedIn())
		{
			return _formattedDecimalFactory.Create(quantity, 0).Value;
		}
		return quantity;
	}

	private async Task NavigateToOpenPositions()
	{
		// Popping to the root comes first, so the positions action runs from the root of the
		// navigation stack.
		await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(animated: true));
		await _navigateToPositionsAction.ExecuteGuarded();
	}
}
