/*
 * Presentation object that holds a market chart view model and its market. Its factory takes only
 * a size, so the prepare action and close-trade callback are supplied later through setters.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.PresentationObjects.Charts
{
    public interface IChartContainerPO : IPOBase
    {
        IMarketChartViewModelBase MarketChartViewModel { get; }
        IMarketPO MarketPO { get; set; }

        /// <summary>
        /// Takes the guarded action that loads positions and orders for the chart.
        /// </summary>
        void SetPrepareOrdersAndPositionsForChartAction(IGuardedAction action);

        /// <summary>
        /// The callback gets an int trade id, the same key CloseChartTradeParam carries.
        /// </summary>
        void SetCloseTradeAction(System.Action<int> action);
    
        /// <summary>
        /// Asynchronous, unlike Refresh, so callers must await it to know transactions are redrawn.
        /// </summary>
        Task RefreshTransactionsOnChart();
    
        void Refresh();
    }
}
