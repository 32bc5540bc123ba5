/*
 * Contract for changing an outgoing HTTP request before it is sent.
 */
using System.Net.Http;

namespace SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces
{
    public interface IHttpRequestModifier
    {
        void Modify(HttpRequestMessage request);
    }
}
