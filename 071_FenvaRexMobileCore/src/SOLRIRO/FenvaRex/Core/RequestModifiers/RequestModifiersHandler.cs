/*
 * Message handler that runs each registered modifier on every outgoing request, in the order the
 * modifiers were added, and then passes the request to the inner handler. A send that has started
 * iterates the list as it was at that moment, so an Add during a send affects only later requests.
 */
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Core.RequestModifiers.Interfaces;

namespace SOLRIRO.FenvaRex.Core.RequestModifiers
{
    public class RequestModifiersHandler : DelegatingHandler
    {
        private ImmutableList<IHttpRequestModifier> _modifiers = ImmutableList<IHttpRequestModifier>.Empty;

        public RequestModifiersHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        /// <summary>
        /// Update retries until no concurrent Add has swapped the list in between, so no modifier
        /// is lost.
        /// </summary>
        public void Add(IHttpRequestModifier modifier) => ImmutableInterlocked.Update(ref _modifiers, list => list.Add(modifier));

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            foreach (var modifier in _modifiers)
            {
                modifier.Modify(request);
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
