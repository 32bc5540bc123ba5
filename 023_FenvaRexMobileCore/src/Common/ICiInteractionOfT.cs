/*
 * The same Raise and Requested pairing as ICiInteraction, but it hands a typed value to the
 * handlers.
 */
using System;

namespace FenvaRex.Mobile.Core.Common
{
    public interface ICiInteraction<T>
    {
        event EventHandler<T> Requested;

        void Raise(T value);
    }
}
