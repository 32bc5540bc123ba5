/*
 * Produces a mocked response for one API endpoint. It first asks the mock server what response it
 * was set up to give, falls back to a local JSON file, turns error status codes into exceptions,
 * and converts the content to T.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Refit;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.Mocks.DataProviders.DataProviders.Base;
using SOLRIRO.Mocks.DataProviders.Exceptions;
using SOLRIRO.Mocks.DataProviders.Readers;

namespace SOLRIRO.Mocks.DataProviders.Extensions
{
    public static class MockServerEndpointExtensions
    {
        public static async Task<T> GetEndpointResponseAsync<T>(this IMockServerEndpoint mockServerEndpoint, string apiServiceName,
            string endpointName, string defaultFileName, CancellationToken ct)
        {
            SetEndpointResponseRequest told = null;
            // A 404 means no response was set for this endpoint, and an HTTP or request failure
            // means no mock server is reachable. Both leave told null, and any other exception
            // propagates.
            try
            {
                told = JsonConvert.DeserializeObject<SetEndpointResponseRequest>(await mockServerEndpoint.GetApiEndpointResponse(apiServiceName, endpointName, ct));
            }
            catch (ApiException e) when (e.StatusCode == HttpStatusCode.NotFound)
            {
                // nothing told for this endpoint
            }
            catch (Exception e) when (e is HttpRequestException or ApiRequestException)
            {
                // no mock server running: the templates answer
            }

            // An inline Response wins; otherwise told's FileName, otherwise defaultFileName, is
            // read from disk with status 200. For example, told with an empty Response and
            // FileName "a.json" reads a.json. When every source is null, a 404 MockedApiException
            // is thrown.
            var response = !string.IsNullOrEmpty(told?.Response)
                ? JsonConvert.DeserializeObject<ResponseWithStatus>(told.Response)
                : (told?.FileName ?? defaultFileName) is { } fileName
                    ? new ResponseWithStatus { StatusCode = (int)HttpStatusCode.OK, Content = JToken.Parse(new FileReader().Read(fileName)) }
                    : throw new MockedApiException(HttpStatusCode.NotFound);
            // Any status of 400 or more throws with that code even when content is present; a
            // stored response with status 500 throws MockedApiException(500).
            if (response.StatusCode >= 400)
            {
                throw new MockedApiException((HttpStatusCode)response.StatusCode);
            }

            // Content that is already a JToken converts directly; anything else is first turned
            // into a token, then converted to T.
            return response.Content is JToken content ? content.ToObject<T>() : JToken.FromObject(response.Content).ToObject<T>();
        }
    }
}
