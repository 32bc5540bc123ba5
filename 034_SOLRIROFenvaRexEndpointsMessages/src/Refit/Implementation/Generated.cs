/*
 * Declares a nested internal class that implements IMessagesEndpoint and holds an HttpClient and a
 * Refit IRequestBuilder as readonly fields. A separate namespace declares a PreserveAttribute, and
 * the attribute marks both the outer and nested classes. The attributes on these classes also
 * exclude them from code coverage, hide them from editor browsing and mark them as non-user code
 * for the debugger. Construction takes the client and the request builder.
 */
namespace Refit.Implementation {
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.MessagesRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated {
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [System.Diagnostics.DebuggerNonUserCode]
        [global::SOLRIRO.FenvaRex.Endpoints.MessagesRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SOLRIROFenvaRexEndpointsMessagesIMessagesEndpoint : global::SOLRIRO.FenvaRex.Endpoints.Messages.IMessagesEndpoint
        {
            /// <summary>
            /// Get-only auto-property, so it can be set only from a constructor or initializer.
            /// </summary>
            public System.Net.Http.HttpClient Client { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get;}

            /// <summary>
            /// Readonly fields can be assigned only during construction.
            /// </summary>
            readonly System.Net.Http.HttpClient client;
            readonly Refit.IRequestBuilder requestBuilder;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsMessagesIMessagesEndpoint(System.Net.Http.HttpClient client, Refit.IRequestBuilder requestBuilder)
            {
            }
        }
    }
}

namespace SOLRIRO.FenvaRex.Endpoints.MessagesRefitInternalGenerated {
    /// <summary>
    /// AttributeUsage lets it mark classes, constructors, delegates, enums, events, fields,
    /// interfaces, methods, properties and structs; sealed prevents subclassing.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Delegate | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Event | global::System.AttributeTargets.Field | global::System.AttributeTargets.Interface | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Struct)]
    sealed class PreserveAttribute : System.Attribute
    {
        /// <summary>
        /// Flag to say this should be preserved
        /// </summary>
        public bool AllMembers;
        /// <summary>
        /// Plain public field that defaults to false, like AllMembers.
        /// </summary>
        public bool Conditional;

        /// <summary>
        /// Leaves both flags false; a usage can set them as named arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PreserveAttribute() {
        }
    }
}
