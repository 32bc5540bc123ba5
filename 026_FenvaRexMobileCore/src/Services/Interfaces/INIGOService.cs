/*
 * Contract for a service around the NIGO user state: it raises ContractChanged events with a
 * ContractChange, shows NIGO messages through a general and a login variant, reports whether the
 * user is NIGO, and supplies a document verification URL asynchronously.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface INIGOService
    {
        event EventHandler<ContractChange> ContractChanged;

        /// <summary>
        /// ValueTask lets an implementation complete synchronously, without allocating a Task, when
        /// it has nothing to show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ValueTask ShowNIGOMessageIfNeeded();

        [MethodImpl(MethodImplOptions.NoInlining)]
        ValueTask ShowLoginNIGOMessageIfNeeded();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Subscribe();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Unsubscribe();

        /// <summary>
        /// is user NIGO
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool CheckIsNIGO();

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<string> GetDocumentVerificationUrl();
    }
}
