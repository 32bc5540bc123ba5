/*
 * Stores the caller's ReadJsonFileFunc delegate in a read-only field when constructed. Both
 * managers here take an instance of this factory as a constructor argument.
 */
using NLog;
using SOLRIRO.Mocks.DataProviders.Delegates;

namespace SOLRIRO.Mocks.DataProviders.Factories
{
    public class MarketsResponseFactory
    {
        private readonly ReadJsonFileFunc _readFileFunc;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MarketsResponseFactory(ReadJsonFileFunc readFileFunc)
        {
            _readFileFunc = readFileFunc;
        }
    }
}
