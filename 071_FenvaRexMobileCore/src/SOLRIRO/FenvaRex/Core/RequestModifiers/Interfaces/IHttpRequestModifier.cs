using System.Net.Http;

namespace SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;

/// <summary>
/// Changes every request the REST clients send (headers, query) before it leaves.
/// </summary>
public interface IHttpRequestModifier
{
    void Modify(HttpRequestMessage request);
}
