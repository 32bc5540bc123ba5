/*
 * Declares a subscriber that coordinates a transaction limit option and reports whether it is
 * subscribed.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using System.Runtime.CompilerServices;

namespace FenvaRex.Mobile.Core.Orchestrators.Interfaces
{
    public interface ITransactionLimitOptionOrchestrator : ISubscriber
    {
        bool Subscribed { get; }

        /// <summary>
        /// Because of CallerMemberName, a call made without an argument gets the calling property's
        /// name filled in by the compiler.
        /// </summary>
        bool IsConstantProperty([CallerMemberName] string propertyName = null);
        void RaiseSubjectOnPropertyChanged([CallerMemberName] string propertyName = null);
    }
}
