/*
 * Abstract base for chart actions whose payload is a list of chart orders (TModel must be an
 * IChartOrderBase), with the market chart view model as the other type argument. Each subclass
 * supplies its command name, and every instance builds its own serializer settings.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Models.Adding;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Chartv2.Models.Orders;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions.Analytics;
using Newtonsoft.Json;

namespace FenvaRex.Mobile.Core.Actions.Charts.Adding
{
    public abstract class AddChartOrderActionBase<TModel> :
            GuardedDataContextAction<IMarketChartViewModelBase, IList<TModel>>,
            IAddChartOrderActionBase<TModel>
            where TModel : IChartOrderBase
    {
        private readonly JsonSerializerSettings _settings;

        /// <summary>
        /// Each concrete action returns its command identifier here.
        /// </summary>
        public abstract string CommandName { get; }

        protected AddChartOrderActionBase()
        {
            // The settings are created once per instance, and serialization contracts come from
            // ActionJsonContractResolver instead of the default resolver.
            _settings = new JsonSerializerSettings {ContractResolver = new ActionJsonContractResolver()};
        }
    }
}
