/*
 * Base contract for transaction options as presentation objects: a title, a subtitle, an
 * OptionChanged event carrying OptionChangedEventArgs, and ClearValues. The event keeps a
 * reference to each handler until the handler is removed, so subscribers that should be released
 * must unsubscribe.
 */
using System;
using System.Runtime.CompilerServices;

using FenvaRex.Mobile.Core.EventArguments;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.Options.Interfaces {
    public interface ITransactionOption : IPOBase {
        event EventHandler<OptionChangedEventArgs> OptionChanged;

        string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string SubTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ClearValues();
    }
}
