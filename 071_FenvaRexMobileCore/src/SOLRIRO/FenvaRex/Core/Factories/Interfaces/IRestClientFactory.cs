/*
 * Builds a client object for an endpoint type and accepts request modifiers to use with the
 * requests it makes.
 */
using System;
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;

namespace SOLRIRO.FenvaRex.Core.Factories.Interfaces
{
    public interface IRestClientFactory
    {
        object Create(Type endpointType);

        void AddRequestModifier(IHttpRequestModifier modifier);
    }
}
