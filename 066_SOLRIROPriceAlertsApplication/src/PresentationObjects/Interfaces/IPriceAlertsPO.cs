/*
 * Declares the presentation object behind a price alerts list. It exposes a concurrent observable
 * collection of alert items, commands for selecting an item and adding an alert, the market, and
 * flags for the empty-list info and the multiple-markets view.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using IPOBase = FenvaRex.Mobile.Core.PresentationObjects.Abstraction.IPOBase;
using ITextSourceHolder = FenvaRex.Mobile.Core.PresentationObjects.Abstraction.ITextSourceHolder;

namespace SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces {
	public interface IPriceAlertsPO : IPOBase, ITextSourceHolder, ICollectionItem, IInitialize, ICleanup {
		ICiConcurrentObservableCollection<IPriceAlertItemPO> PriceAlerts { get; }

		IMvxCommand<IPriceAlertItemPO> PriceAlertSelectedCommand { get; }

		IMvxCommand AddAlertCommand { get; }

		IMarket Market { get; }

		bool IsNoAlertsInfoVisible { get; }

		bool IsMultipleMarketsView { get; }

		AlertForDeletionInfo AlertForDeletionInfo { get; set; }

		/// <summary>
		/// Takes no arguments, unlike DeletePriceAlert, which takes the alert id;
		/// AlertForDeletionInfo above is the settable property paired with it.
		/// </summary>
		void SendAlertDeletionRequest();

		void RequestDismissingSnackbars();

		void AddOrRemovePriceAlertFooterPO();

		void DeletePriceAlert(int id);
	}
}
