/*
 * Lightstreamer listener processor for active orders that raises ChangesArrived with OrdersChange
 * data and exposes a settable ShouldReactOnUpdates switch.
 */
using System;
using FenvaRex.Domain.ChangesNotifications;

namespace FenvaRex.Domain.Processors.Interfaces
{
    public interface IActiveOrdersLightstreamerUpdatesListenerProcessor : ILightstreamerUpdatesListenerProcessor
    {
        event EventHandler<OrdersChange> ChangesArrived;

        bool ShouldReactOnUpdates { get; set; }
    }
}
