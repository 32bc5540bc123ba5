/*
 * Serializes a list of chart orders or positions to camel-cased JSON and raises a JavaScript
 * evaluation request on the chart view model. Each subclass supplies only the JavaScript call
 * format through CommandName.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SOLRIRO.Charts.Application.Actions.Adding;
using SOLRIRO.Charts.Contracts.Models.Interfaces;

namespace SOLRIRO.Charts.Infrastructure.Actions;

public abstract class AddChartOrderActionBase<TModel> : GuardedDataContextAction<IMarketChartViewModelBase, IList<TModel>>, IAddChartOrderActionBase<TModel> where TModel : IChartOrderBase
{
    private readonly JsonSerializerSettings _settings;
    public abstract string CommandName { get; }

    protected AddChartOrderActionBase()
    {
        _settings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            Converters =
            {
                new Newtonsoft.Json.Converters.StringEnumConverter(new CamelCaseNamingStrategy(), true)
            }
        };
    }

    protected override Task Execute(IList<TModel> parameter, CancellationToken cancellationToken = default)
    {
        // A null list sends nothing, but an empty list still sends a call, for example
        // updateOrders([]).
        if (parameter == null)
        {
            return Task.CompletedTask;
        }

        var orderJson = JsonConvert.SerializeObject(parameter.ToArray(), _settings);
        // CommandName needs a {0} placeholder: "updateOrders({0})" with two orders yields
        // updateOrders([{...},{...}]).
        var command = string.Format(CommandName, orderJson);

        // Cancellation is checked only after serializing; once the command is raised it cannot be
        // withdrawn.
        if (!cancellationToken.IsCancellationRequested)
        {
            DataContext.EvaluateJavaScriptInteraction.Raise(command);
        }

        return Task.CompletedTask;
    }
}
