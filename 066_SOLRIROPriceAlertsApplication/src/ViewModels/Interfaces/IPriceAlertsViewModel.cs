/*
 * View model contract exposing a context command for adding an alert, a contextual menu command,
 * and the price alerts presentation object it hosts.
 */
using MvvmCross.Commands;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces {
	public interface IPriceAlertsViewModel : IViewModelBase {
		IMvxCommand AddAlertContextCommand { get; }

		IMvxCommand ContextualMenuCommand { get; }

		IPriceAlertsPO PresentationObject { get; }
	}
}
