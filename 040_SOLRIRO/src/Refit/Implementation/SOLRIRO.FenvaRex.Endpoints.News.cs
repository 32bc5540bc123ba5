/*
 * Implements INewsEndpoint by handing each call to Refit's IRequestBuilder instead of building
 * HTTP requests by hand. Each method packs its arguments into an object array and asks the request
 * builder for a function keyed by the method name and exact parameter types. It then invokes that
 * function with the shared Client and casts the returned object to the method's task type. The
 * client and builder are set once in the constructor and shared by every call, while the verb,
 * path and query handling come from the attributes on INewsEndpoint.
 */
namespace Refit.Implementation {
    using System;
    using System.Net.Http;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Refit;
    using SOLRIRO.FenvaRex.Endpoints.News;
    using SOLRIRO.FenvaRex.Endpoints.News.DTO.Response;
    using SOLRIRO.FenvaRex.Endpoints.NewsRefitInternalGenerated;
    
    /// <inheritdoc />
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [SuppressMessage("ReSharper", "ArrangeObjectCreationWhenTypeNotEvident")]
    [SuppressMessage("ReSharper", "RedundantUsingDirective")]
    [DebuggerNonUserCode]
    [ExcludeFromCodeCoverage]
    [Preserve]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obfuscation(Exclude=true)]
    static class Generated {
        
        /// <inheritdoc />
        [SuppressMessage("ReSharper", "RedundantNameQualifier")]
        [SuppressMessage("ReSharper", "ArrangeObjectCreationWhenTypeNotEvident")]
        [SuppressMessage("ReSharper", "RedundantUsingDirective")]
        [DebuggerNonUserCode]
        [ExcludeFromCodeCoverage]
        [Preserve]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obfuscation(Exclude=true)]
        class SOLRIROFenvaRexEndpointsNewsINewsEndpoint : INewsEndpoint {
            
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Holds the same client as Client; the methods below pass Client to the request
            /// function, not this field.
            /// </summary>
            readonly HttpClient httpClient;
            /// <summary>
            /// Turns an interface method, identified by name and parameter types, into a function
            /// that sends the request and returns its task.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            
            /// <inheritdoc />
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsNewsINewsEndpoint(HttpClient client, IRequestBuilder requestBuilder) {
                // Client and httpClient both end up pointing at the passed client, and neither
                // argument is checked for null here.
                this.Client = client;
                this.httpClient = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<HeadlinesResponseDTO> GetHeadlines(string region, int cultureId, int maxResults, System.Threading.CancellationToken ct) {
                // The order must match the Type array on the next line and the interface
                // signature, since the values are matched to parameters by position.
                var arguments = new object[] { region, cultureId, maxResults, ct };
                // Name plus the full type list identifies the interface method; a wrong type list
                // would point at a different overload or at none.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetHeadlines", new Type[] { typeof(string), typeof(int), typeof(int), typeof(System.Threading.CancellationToken) });
                // The function returns object, so this cast relies on the builder producing a task
                // of the interface's declared result type.
                return (System.Threading.Tasks.Task<HeadlinesResponseDTO>)func(this.Client, arguments);
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<StoryResponseDTO> GetStory(int storyId, System.Threading.CancellationToken ct) {
                // For GetStory(42, ct) the array is {42, ct}; storyId is not in the route, so
                // Refit sends it as the query value storyId=42.
                var arguments = new object[] { storyId, ct };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetStory", new Type[] { typeof(int), typeof(System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<StoryResponseDTO>)func(this.Client, arguments);
            }
            
            /// <inheritdoc />
            public System.Threading.Tasks.Task<HeadlinesResponseDTO> GetMarketReportHeadlines(int marketId, int cultureId, int maxResults, System.Threading.CancellationToken ct) {
                // When the caller omits maxResults, the interface default of 25 is already in this
                // argument before it reaches the array.
                var arguments = new object[] { marketId, cultureId, maxResults, ct };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetMarketReportHeadlines", new Type[] { typeof(int), typeof(int), typeof(int), typeof(System.Threading.CancellationToken) });
                return (System.Threading.Tasks.Task<HeadlinesResponseDTO>)func(this.Client, arguments);
            }
        }
    }
}
