/*
 * Keeps the ReadJsonFileFunc delegate given to its constructor in a read-only field. Both managers
 * in this library receive an instance through their constructors.
 */
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;
using SOLRIRO.Mocks.DataProviders.Delegates;
using SOLRIRO.Mocks.DataProviders.Managers;

namespace SOLRIRO.Mocks.DataProviders.Factories
{
    public class ClientStartupResponseFactory
    {
        private readonly ReadJsonFileFunc _readFileFunc;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ClientStartupResponseFactory(ReadJsonFileFunc readFileFunc)
        {
            _readFileFunc = readFileFunc;
        }
    }
}
