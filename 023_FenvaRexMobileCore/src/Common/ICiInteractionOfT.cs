using System;

namespace FenvaRex.Mobile.Core.Common
{
    /// <summary>A request with a value from a view model to its view (the view handles <see cref="Requested"/>).</summary>
    public interface ICiInteraction<T>
    {
        event EventHandler<T> Requested;

        void Raise(T value);
    }
}
