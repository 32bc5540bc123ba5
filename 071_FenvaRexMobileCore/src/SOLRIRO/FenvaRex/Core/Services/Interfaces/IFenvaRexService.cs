using System;

namespace SOLRIRO.FenvaRex.Core.Services.Interfaces;

/// <summary>
/// Hands out the REST endpoint clients, one shared client per endpoint interface.
/// </summary>
public interface IFenvaRexService
{
    T GetEndpoint<T>() where T : class;

    object GetEndpoint(Type endpointType);
}
