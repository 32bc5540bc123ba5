/*
 * Creates the market details presentation object from a market and its stream of prices. It wires
 * in the full-screen chart command builder and the chart factory, which every created object
 * shares. Each call makes a new daily change calculator from the market, while the other
 * collaborators are the instances injected into this factory.
 */
using FenvaRex.Mobile.Core.Commands.MarketDetails.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using System;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Overview;
using SOLRIRO.MarketOverview.Application.Factories.Interfaces;
using SOLRIRO.Markets.Contracts.Factories;

namespace SOLRIRO.MarketOverview.Application.Factories.Overview {
	public class MarketDetailsPOFactory : IMarketDetailsPOFactory {
		#region Members

		private readonly INavigateToFullscreenChartCommandBuilder _navigateToFullscreenChartCommandBuilder;
		private readonly IMarketDetailsChartPOFactory _marketDetailsChartPOFactory;
		private readonly IDailyChangeCalculatorFactory _dailyChangeCalculatorFactory;

		#endregion

		#region Constructors

		public MarketDetailsPOFactory(
			INavigateToFullscreenChartCommandBuilder navigateToFullscreenChartCommandBuilder,
			IMarketDetailsChartPOFactory marketDetailsChartPOFactory,
			IDailyChangeCalculatorFactory dailyChangeCalculatorFactory
		) {
			_navigateToFullscreenChartCommandBuilder = navigateToFullscreenChartCommandBuilder;
			_marketDetailsChartPOFactory = marketDetailsChartPOFactory;
			_dailyChangeCalculatorFactory = dailyChangeCalculatorFactory;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Nothing is checked here; the market and the observable go straight to the
		/// MarketDetailsPO constructor as given.
		/// </summary>
		public IMarketDetailsPO Create(
			IMarket market,
			IObservable<MarketPrice> marketPriceObservable
		) => new MarketDetailsPO(
			market,
			marketPriceObservable,
			_navigateToFullscreenChartCommandBuilder,
			_marketDetailsChartPOFactory,
			_dailyChangeCalculatorFactory.Create(market)
		);

		#endregion
	}
}
