/*
 * A DelegatingHandler that times each outgoing HTTP request. At debug level it logs the method,
 * URI, header names, request body and response status, and it writes an error log when sending
 * throws.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Anotar.NLog;
using NLog;

namespace SOLRIRO.Mocks.DataProviders.LsDataProviders
{
    public class HttpLoggingHandler : DelegatingHandler
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            DateTime start = DateTime.Now;

            LogTo.Debug($"Request: {request.Method} {request.RequestUri}");
            // Only header keys are logged, never their values.
            request.Headers.ToList().ForEach(header => LogTo.Debug($"Request header: {header.Key}"));

            if (request.Content != null)
            {
                string requestContent = await request.Content.ReadAsStringAsync();
                LogTo.Debug($"Request content: {requestContent}");
            }

            HttpResponseMessage response;
            try
            {
                response = await base.SendAsync(request, cancellationToken);
            }
            catch (Exception e)
            {
                // The exception is logged with the URI and rethrown unchanged, so callers see the
                // original failure and no duration line is written.
                LogTo.ErrorException($"Request to {request.RequestUri} failed", e);
                throw;
            }

            DateTime end = DateTime.Now;
            TimeSpan duration = end - start;

            // The status is printed as its number followed by its name, for example "404
            // NotFound". The duration comes from two DateTime.Now readings, so it is wall-clock
            // milliseconds.
            LogTo.Debug($"Response: {(int)response.StatusCode} {response.StatusCode} in {duration.TotalMilliseconds} ms");

            return response;
        }
    }
}
