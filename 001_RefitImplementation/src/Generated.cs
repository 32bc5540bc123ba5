/*
 * Provides the class that implements the IClientStartupEndpoint interface, together with the
 * PreserveAttribute marker it is tagged with. The constructor takes an HttpClient and an
 * IRequestBuilder and stores them. After that they are only read, through the Client property and
 * the private field. PreserveAttribute has no logic of its own. It only carries two boolean flags.
 */
using Refit;

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace Refit.Implementation
{
    using SOLRIRO.FenvaRex.Endpoints.ClientStartupRefitInternalGenerated;

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    #pragma warning disable
    internal static class Generated {
    /// <summary>
    /// The endpoint class is nested in the static Generated class, so other code does not reach it
    /// by name. It keeps only the two dependencies it was given.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    class SOLRIROFenvaRexEndpointsClientStartupIClientStartupEndpoint : global::SOLRIRO.FenvaRex.Endpoints.ClientStartup.IClientStartupEndpoint
    {
        /// <inheritdoc />
        public HttpClient Client { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// This field is assigned once in the constructor and cannot be replaced afterwards.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        /// <inheritdoc />
        [Preserve]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SOLRIROFenvaRexEndpointsClientStartupIClientStartupEndpoint(HttpClient client, IRequestBuilder requestBuilder)
        {
            // Neither argument is checked, so a null client is stored as is.
            Client = client;
            // The "this." prefix is needed because the parameter has the same name as the field
            // and would otherwise assign to itself.
            this.requestBuilder = requestBuilder;
        }
    }
    }
}
namespace SOLRIRO.FenvaRex.Endpoints.ClientStartupRefitInternalGenerated
{
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request;
    using System.Threading;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading.Tasks;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;
    using Refit;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Both flags default to false unless they are set where the attribute is applied.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct)]
    internal sealed class PreserveAttribute : System.Attribute
    {
        /// <summary>
        /// Determines if the class this attribute is attached to, all derived classes, and all members should also be persevered.
        /// </summary>
        public bool AllMembers;

        /// <summary>
        /// Determines if this attribute can be discarded if it is unused by client code.
        /// </summary>
        public bool Conditional;
    }
}
