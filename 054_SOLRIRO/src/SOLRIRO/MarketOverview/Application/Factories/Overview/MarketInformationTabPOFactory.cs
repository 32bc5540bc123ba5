/*
 * Creates the information tab for a given market and passes along the injected prepare action and
 * task factory, so every tab it creates shares those two instances.
 */
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Overview;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.MarketOverview.Application.Factories.Interfaces;
using _TaskFactory = SOLRIRO.Shared.Abstractions.Factories.TaskFactory;

namespace SOLRIRO.MarketOverview.Application.Factories.Overview {
	public class MarketInformationTabPOFactory : IMarketInformationTabPOFactory {
		#region Members
		
		private readonly IPrepareMarketInformationTabAction _prepareMarketInformationTabAction;
		private readonly _TaskFactory _taskFactory;

		#endregion


		#region Constructors
		
		public MarketInformationTabPOFactory(
			IPrepareMarketInformationTabAction prepareMarketInformationTabAction,
			_TaskFactory taskFactory
		) {
			_prepareMarketInformationTabAction = prepareMarketInformationTabAction;
			_taskFactory = taskFactory;
		}
		#endregion


		#region Methods

		/// <summary>
		/// Each call returns a new tab whose title and JavaScript handlers are already set, but
		/// whose URL stays empty until Initialize is called on it.
		/// </summary>
		public IMarketDetailsWebViewPO Create(
			IMarket market
		) => new MarketInformationTabPO(
			market,
			_prepareMarketInformationTabAction,
			_taskFactory
		);

		#endregion
	}
}
