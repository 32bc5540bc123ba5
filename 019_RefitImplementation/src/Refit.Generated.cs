#pragma warning disable
namespace Refit.Implementation {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Refit;

    using static Refit.ApiResponse;

    /// <summary>
    /// The attributes keep the holder out of coverage results, make the debugger step over it, and
    /// hide it from editor completion.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated.Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
     internal static class Generated {
    /// <summary>
    /// The class implements the endpoint interface and repeats the holder's attributes, so it gets
    /// the same treatment from tools.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated.Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class SOLRIROFenvaRexEndpointsClientPreferencesIClientPreferencesEndpoint: global::SOLRIRO.FenvaRex.Endpoints.ClientPreferences.IClientPreferencesEndpoint {
        /// <summary>
        /// Get-only, so it can be set only in the constructor; callers can read which HttpClient
        /// the instance uses.
        /// </summary>
        public HttpClient Client { get; }
        /// <summary>
        /// Being readonly, the field keeps the builder passed to the constructor for the object's
        /// whole life.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SOLRIROFenvaRexEndpointsClientPreferencesIClientPreferencesEndpoint(HttpClient client, IRequestBuilder requestBuilder)
        {
            // The client is checked before the builder. If both arguments are null, the exception
            // names client.
            this.Client = client ?? throw new ArgumentNullException(nameof(client));
            // This null check works the same way as the one for the client, and its exception
            // carries the name requestBuilder.
            this.requestBuilder = requestBuilder ?? throw new ArgumentNullException(nameof(requestBuilder));
        }
    }
    }
}
    namespace SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated
    {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Net.Http;
    using global::System.Reflection;
    using global::System.Runtime.Serialization;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using refit = global::Refit;

    /// <summary>
    /// Tells the optimizer (IL trimmer, ReadyToRun compiler, etc.) to always preserve
    /// the target element (class, method, etc.), regardless whether it's used or not.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Constructor |
        AttributeTargets.Delegate |
        AttributeTargets.Enum |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.Interface |
        AttributeTargets.Method |
        AttributeTargets.Property |
        AttributeTargets.Struct)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    sealed class PreserveAttribute : Attribute
    {
        //
        // Summary:
        //     Whether to preserve all class members or not.
        public bool AllMembers;
        //
        // Summary:
        //     Whether to preserve this code if it's referenced or not.
        public bool Conditional;

        /// <summary>
        /// Initializes a new instance of the <see cref="global::SOLRIRO.FenvaRex.Endpoints.ClientPreferencesRefitInternalGenerated.PreserveAttribute"/> class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PreserveAttribute() { }
    }
}
