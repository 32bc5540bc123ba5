/*
 * Pairs an HTTP status code with a response body of type T.
 */
using System.Net;

namespace SOLRIRO.FenvaRex.Mocks.Common.Models
{
    public class MockedApiResponse<T>
    {
        public HttpStatusCode StatusCode { get; set; }
        public T Content { get; set; }
    }
}
