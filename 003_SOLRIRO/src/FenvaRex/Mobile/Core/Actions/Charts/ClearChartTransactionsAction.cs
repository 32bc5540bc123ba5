/*
 * Guarded action bound to a market chart view model base that takes no extra argument.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Analytics.Application;
using SOLRIRO.Charts.Contracts;

namespace FenvaRex.Mobile.Core.Actions.Charts
{
    public class ClearChartTransactionsAction : GuardedDataContextAction<IMarketChartViewModelBase>, IClearChartTransactionsAction
    {
        #region Constants

        /// <summary>
        /// Text of an empty JSON-style array, used as an empty charts parameter.
        /// </summary>
        private const string EmptyChartsParam = "[]";

        #endregion Constants
    }
}
