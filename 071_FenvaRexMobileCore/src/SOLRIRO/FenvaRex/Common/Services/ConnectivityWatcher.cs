/*
 * Reports connectivity from the platform's network availability: an available network maps to
 * Internet and none maps to None, so this class never produces the other levels. The constructor
 * hooks NetworkChange's static availability event and reads the state again for each event,
 * ignoring that event's arguments.
 */
using System.Net.NetworkInformation;
using SOLRIRO.FenvaRex.Common.Enums;
using SOLRIRO.FenvaRex.Common.Events;

namespace SOLRIRO.FenvaRex.Common.Services
{
    [SingleInstanceIoCRegistration]
    public class ConnectivityWatcher : IConnectivityWatcher
    {
        public ConnectivityWatcher() =>
            NetworkChange.NetworkAvailabilityChanged += (_, _) =>
                ConnectivityChanged?.Invoke(this, new ConnectivityStatusChangedEventArgs(CurrentNetworkAccess));

        public NetworkAccess CurrentNetworkAccess =>
            NetworkInterface.GetIsNetworkAvailable() ? NetworkAccess.Internet : NetworkAccess.None;

        public event EventHandler<ConnectivityStatusChangedEventArgs> ConnectivityChanged;
    }
}
