/*
 * Contract for a view model that shows or edits one price alert. It is prepared with
 * IPriceAlertPrepareParams, yields IPriceAlertDetailsResult, and also serves as a chart container
 * and a view model that can be set to defaults. It exposes the alert, its market and market
 * status, its criterion, direction and expiration choices, and a flag for creation.
 */
using FenvaRex.Domain.Collections.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Contracts;
using SOLRIRO.PriceAlerts.Contracts.Enums;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.PriceAlerts.Application.Options;


namespace SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces {
	public interface IPriceAlertDetailsViewModel :
	ISetToDefaultViewModel,
	IResultViewModelBase<IPriceAlertPrepareParams, IPriceAlertDetailsResult>,
IChartContainerViewModelBase {
		int? AlertId { get; set; }

		decimal? AlertPrice { get;}

		IPriceAlert Alert { get; set; }

		IMarket Market { get; }

		MarketStatusSummary MarketStatus { get; }

		AlertCriterion AlertCriterion { get; }

		MarketDirectionSelectionPO MarketDirectionSelection { get; set; }

		IPriceAlertExpirationTypeOption PriceAlertExpirationTypeOption { get; set; }

		State State { get; set; }

		/// <summary>
		/// AlertError and Source are write-only here, so callers can push an error text and the
		/// alert collection in but cannot read them back through this interface.
		/// </summary>
		string AlertError { set; }

		IReadOnlyObservableCollection<IPriceAlert> Source { set; }

		bool AlertIsBeingCreated { get; set; }
	}
}
