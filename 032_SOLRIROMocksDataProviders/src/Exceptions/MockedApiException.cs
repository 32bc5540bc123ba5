/*
 * Defines a Refit ApiException that carries only the given HTTP status code, built on an empty GET
 * request, empty response headers and default Refit settings.
 */
using System.Net;
using System.Net.Http;
using Refit;

namespace SOLRIRO.Mocks.DataProviders.Exceptions;

#pragma warning disable SYSLIB0057
internal class MockedApiException(HttpStatusCode statusCode): ApiException(new HttpRequestMessage(), HttpMethod.Get, null, statusCode, null, new HttpResponseMessage().Headers,
                                                                                            new RefitSettings(), null)
{
}
#pragma warning restore SYSLIB0057
