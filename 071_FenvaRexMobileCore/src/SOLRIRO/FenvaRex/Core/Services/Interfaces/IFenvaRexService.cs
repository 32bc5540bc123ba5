/*
 * Looks up endpoint clients by generic type or by runtime Type.
 */
using System;

namespace SOLRIRO.FenvaRex.Core.Services.Interfaces
{
    public interface IFenvaRexService
    {
        T GetEndpoint<T>() where T : class;

        object GetEndpoint(Type endpointType);
    }
}
