using System.Net.NetworkInformation;
using SOLRIRO.FenvaRex.Common.Enums;
using SOLRIRO.FenvaRex.Common.Events;

namespace SOLRIRO.FenvaRex.Common.Services;

/// <summary>Network reachability as the operating system reports it: an available network counts as internet access.</summary>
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
