using System;

namespace FenvaRex.Mobile.Core.Common
{
    /// <summary>A request from a view model to its view (the view handles <see cref="Requested"/>).</summary>
    public interface ICiInteraction
    {
        event EventHandler Requested;

        void Raise();
    }
}
