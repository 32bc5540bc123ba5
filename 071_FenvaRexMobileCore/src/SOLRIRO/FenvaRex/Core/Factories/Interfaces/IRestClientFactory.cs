using System;
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;

namespace SOLRIRO.FenvaRex.Core.Factories.Interfaces;

/// <summary>
/// Creates the REST clients of the endpoint interfaces.
/// </summary>
public interface IRestClientFactory
{
    object Create(Type endpointType);

    void AddRequestModifier(IHttpRequestModifier modifier);
}
