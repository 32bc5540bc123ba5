/*
 * Raise fires Requested with this as sender; with no subscribers nothing happens.
 */
using System;

namespace FenvaRex.Mobile.Core.Common
{
    public class CiInteraction : ICiInteraction
    {
        public event EventHandler Requested;

        public void Raise() => Requested?.Invoke(this, EventArgs.Empty);
    }
}
