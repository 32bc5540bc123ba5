/*
 * Handles an order confirmation message that reports the outcome of a trade or order. Any status
 * other than Closed or Cancelled is treated as a failure and stored as a TradeErrorPO on the trade
 * ticket view model. Closed or Cancelled is treated as success: the code builds an alert whose
 * options depend on whether this was a trade or an order, waits briefly, and shows the alert. The
 * chosen option id then closes the ticket and opens the portfolio, resets the matching view model,
 * or only closes the ticket. Any exception is logged at debug level and swallowed.
 */
using System;
using System.Collections.Generic;
using Anotar.NLog;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Navigation;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.Portfolio.Contracts.Actions;
using Task = System.Threading.Tasks.Task;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Trade
{
	public class OrderConfirmationMessageObserver : MessageObserver<OrderConfirmationMessage>
	{
		/// <summary>
		/// Pause in milliseconds, awaited before the confirmation alert is shown.
		/// </summary>
		public const int DelayForEndNavigationInMs = 500;
		/// <summary>
		/// Ids attached to the alert options and matched by the switch on the selected option, so
		/// the three values must stay distinct.
		/// </summary>
		public const int GoBack = 3;
		public const int GoToOrdersOrPositions = 2;
		public const int PlaceAnotherTradeOrOrder = 1;

		private readonly IMvxNavigationService _navigationService;
		private readonly IOrderViewModel _orderViewModel;
		private readonly ITradeTicketViewModelBase _tradeTicketBaseViewModel;
		private readonly ITradeViewModel _tradeViewModel;

		private readonly IDialogService _dialogService;
		private readonly ILocalizationProvider _localizationProvider;
		private readonly ITaskFactory _taskFactory;
		private readonly INavigateToPortfolioAction _navigateToPortfolioAction;

		public OrderConfirmationMessageObserver(IDialogService dialogService, ILocalizationProvider localizationProvider,
			IMvxNavigationService navigationService, ITradeViewModel tradeViewModel,
			IOrderViewModel orderViewModel,
			ITradeTicketViewModelBase tradeTicketBaseViewModel, ITaskFactory taskFactory,
			INavigateToPortfolioAction navigateToPortfolioAction) : base(false)
		{
			_tradeViewModel = tradeViewModel.NotNull(nameof(tradeViewModel));
			_navigationService = navigationService.NotNull(nameof(navigationService));
			_orderViewModel = orderViewModel.NotNull(nameof(orderViewModel));
			_tradeTicketBaseViewModel = tradeTicketBaseViewModel.NotNull(nameof(tradeTicketBaseViewModel));

			_dialogService = dialogService.NotNull(nameof(dialogService));
			_localizationProvider = localizationProvider.NotNull(nameof(localizationProvider));
			_taskFactory = taskFactory.NotNull(nameof(taskFactory));
			_navigateToPortfolioAction = navigateToPortfolioAction;
		}

		protected override async Task OnMessageArrived(OrderConfirmationMessage messageToHandle)
		{
			try
			{
				// The title key depends on whether the message is for a trade or an order; the
				// message text becomes the error body.
				if (messageToHandle.TradeOrderStatus != InstructionStatusCode.Closed &&
					messageToHandle.TradeOrderStatus != InstructionStatusCode.Cancelled)
				{
					var dialogTitlte = _localizationProvider.
						GetText(messageToHandle.OrderType == OrderType.Trade ?
						LocalizationKeyNames.TradeFailedTitle : LocalizationKeyNames.OrderFailedTitle);

					// On failure no alert is shown here; the error is only stored on the ticket
					// view model.
					_tradeTicketBaseViewModel.TradeError = new TradeErrorPO(dialogTitlte, messageToHandle.Message);
				}
				else
				{
					// since on this nested if, the trade (or order) succeded it's possible to navigate to there and also reset
					// the trade ticket to do another trade
					PortfolioScreen screenToNavigate = PortfolioScreen.Positions;
					ITransactionViewModelBase transactionViewModelBase;

					// Options appear in insertion order. A trade gets View Positions, Place
					// Another Trade, then OK. An open order gets View Orders, then OK. Any other
					// order gets only OK.
					var navigationOptions = new List<(int, string)>();

					if (messageToHandle.OrderType == OrderType.Trade)
					{
						transactionViewModelBase = _tradeViewModel;
						navigationOptions.Add((GoToOrdersOrPositions,
						_localizationProvider[LocalizationKeyNames.ViewPositions]));
						navigationOptions.Add((PlaceAnotherTradeOrOrder,
						_localizationProvider[LocalizationKeyNames.PlaceAnotherTrade]));
					}
					else
					{
						transactionViewModelBase = _orderViewModel;
						// Orders lead to the Order portfolio screen, while trades keep the
						// Positions default.
						screenToNavigate = PortfolioScreen.Order;

						if (messageToHandle.State == State.Open)
						{
							navigationOptions.Add((GoToOrdersOrPositions,
								_localizationProvider[LocalizationKeyNames.ViewOrders]));
						}
					}

					navigationOptions.Add((GoBack, _localizationProvider[LocalizationKeyNames.Ok]));

					var confirmationMessageBuilder = BuildMessage(
						messageToHandle.Title,
						messageToHandle.Message,
						navigationOptions);

					// The delay goes through the injected task factory rather than a direct
					// Task.Delay.
					await _taskFactory.Delay(DelayForEndNavigationInMs);

					var selectedOption = await _dialogService.ShowActionSheet(confirmationMessageBuilder.Create());

					// An id that matches no case leaves the screen as it is.
					switch (selectedOption.Id)
					{
						case GoToOrdersOrPositions:
							// The ticket is closed before the portfolio action runs.
							await _navigationService.Close(_tradeTicketBaseViewModel);
							await _navigateToPortfolioAction.ExecuteGuarded(screenToNavigate);
							break;
						case PlaceAnotherTradeOrOrder:
							// This option is only added for trades, so in practice it resets the
							// trade view model.
							await transactionViewModelBase.ResetValues();
							break;
						case GoBack:
							await _navigationService.Close(_tradeTicketBaseViewModel);
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// The exception is not rethrown, so a failure in showing the alert or navigating
				// is only visible in the log.
				LogTo.DebugException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Builds an alert with no cancel button and cancelling disabled, so the user must pick a
		/// listed option. A null message becomes an empty string, and every option uses the same
		/// colour key.
		/// </summary>
		private static IActionSheetBuilder BuildMessage(string title, string message, List<(int, string)> options)
		{
			var builder = ActionSheetBuilder.Builder.DisplayAsAlert(true).ShowCancelButton(false)
				.AddMessage(message ?? "")
				.AddTitle(title).DisableCancelling();

			options.ForEach(option =>
				builder.AddOption(option.Item1, option.Item2, "defaultActionSheetTitleColor"));

			return builder;
		}
	}
}
