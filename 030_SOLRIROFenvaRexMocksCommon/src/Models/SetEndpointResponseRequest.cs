/*
 * Names an API service endpoint, plus a file name and response text to set.
 */
namespace SOLRIRO.FenvaRex.Mocks.Common.Models
{
    public class SetEndpointResponseRequest
    {
        public string ApiServiceName { get; set; }
        public string EndpointName { get; set; }
        public string FileName { get; set; }
        public string Response { get; set; }
    }
}
