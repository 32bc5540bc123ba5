/*
 * Raise passes the value to Requested subscribers, if there are any, with this as sender.
 */
using System;

namespace FenvaRex.Mobile.Core.Common
{
    public class CiInteraction<T> : ICiInteraction<T>
    {
        public event EventHandler<T> Requested;

        public void Raise(T value) => Requested?.Invoke(this, value);
    }
}
