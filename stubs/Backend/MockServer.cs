// Stand-in for the UI tests' mock server (IMockServerEndpoint: /ApiActions, /LsActions), on FENVAREX_MOCKSERVER_URL:
// it keeps what it is told (an endpoint's response, streaming updates per adapter, the last order's transaction id) and
// replays it to the app. Nothing else.
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Models;

namespace FenvaRex.Backend;

public sealed partial class Backend
{
    private static void MapMockServerRoutes(WebApplication api)
    {
        var responses = new ConcurrentDictionary<(string Service, string Endpoint), SetEndpointResponseRequest>();
        var updates = new ConcurrentDictionary<LightstreamerAdapter, ConcurrentQueue<string>>();
        string transactionId = null;

        api.MapPost("/ApiActions/SetEndpointResponse", async (HttpRequest request) =>
        {
            var told = await Body<SetEndpointResponseRequest>(request);
            responses[(told.ApiServiceName, told.EndpointName)] = told;
            return Results.Ok();
        });
        api.MapGet("/ApiActions/EndpointResponse/{apiServiceName}/{endpointName}", (string apiServiceName, string endpointName) =>
            responses.TryGetValue((apiServiceName, endpointName), out var told) ? Reply(told) : Results.NotFound());
        api.MapPost("/ApiActions/SetTransactionId", async (HttpRequest request) =>
        {
            transactionId = (await Body<SetTransactionIdRequest>(request)).TransactionId ?? "";
            return Results.Ok();
        });
        // The order placed under the transaction id: failed when the told PlaceOrder response is an error status.
        api.MapGet("/ApiActions", () =>
        {
            if (Interlocked.Exchange(ref transactionId, null) == null)
                return Results.Text("");
            var failed = responses.TryGetValue(("IPlaceTradesAndOrdersEndpoint", "PlaceOrder"), out var told) && told.Response != null
                         && JsonConvert.DeserializeObject<MockedApiResponse<object>>(told.Response) is { StatusCode: >= (System.Net.HttpStatusCode)400 };
            return Reply(new ActionDetails { ActionType = ActionType.PlaceOrderApiAction, ApiActionStatus = failed ? ApiActionStatus.Failure : ApiActionStatus.Success });
        });
        api.MapPost("/LsActions/SetLightstreamerResponse", async (HttpRequest request) =>
        {
            var told = await Body<SetLightstreamerResponseRequest>(request);
            updates.GetOrAdd(told.Adapter, _ => new ConcurrentQueue<string>()).Enqueue(told.Response);
            return Results.Ok();
        });
        // Each told update once, in order; empty when none is waiting.
        api.MapGet("/LsActions", (HttpRequest request) =>
            Enum.TryParse<LightstreamerAdapter>(request.Query["adapter"], true, out var adapter)
            && updates.TryGetValue(adapter, out var queue) && queue.TryDequeue(out var update)
                ? Reply(new ActionDetails { ActionType = ActionType.LsResponse, Content = update, MockedDataFileName = adapter.ToString() })
                : Results.Text(""));
    }
}
