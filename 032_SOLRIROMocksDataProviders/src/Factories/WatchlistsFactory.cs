/*
 * Stores a function, passed in at construction, that reads JSON text by file name, resource path
 * and assembly. The function is kept in a private readonly field.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Mocks.DataProviders.Constants;
using SOLRIRO.Mocks.DataProviders.Delegates;

namespace SOLRIRO.Mocks.DataProviders.Factories
{
    public class WatchlistsFactory
    {
        private readonly ReadJsonFileFunc _readFileFunc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WatchlistsFactory(ReadJsonFileFunc readFileFunc)
        {
            _readFileFunc = readFileFunc;
        }
    }
}
