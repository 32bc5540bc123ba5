/*
 * Pairs a content object with an integer status code for JSON serialization. The JsonProperty
 * attributes make Newtonsoft.Json include these internal properties, which it would otherwise skip
 * because they are not public.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace SOLRIRO.Mocks.DataProviders.DataProviders.Base
{
    internal class ResponseWithStatus
    {
        private int _statusCode;
        private object _content;

        [JsonProperty]
        internal object Content
        {
            get => _content;
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                _content = value;
            }
        }

        [JsonProperty]
        internal int StatusCode
        {
            get => _statusCode;
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                _statusCode = value;
            }
        }
    }
}
