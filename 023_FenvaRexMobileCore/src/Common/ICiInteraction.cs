/*
 * Pairs a Requested event with a Raise method that signals it, with no payload.
 */
using System;

namespace FenvaRex.Mobile.Core.Common
{
    public interface ICiInteraction
    {
        event EventHandler Requested;

        void Raise();
    }
}
