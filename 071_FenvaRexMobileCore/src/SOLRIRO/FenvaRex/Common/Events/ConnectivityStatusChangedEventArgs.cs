using SOLRIRO.FenvaRex.Common.Enums;

namespace SOLRIRO.FenvaRex.Common.Events;

/// <summary>The network access after a change of the device's connectivity.</summary>
public class ConnectivityStatusChangedEventArgs : EventArgs
{
    public ConnectivityStatusChangedEventArgs(NetworkAccess networkAccess) => NetworkAccess = networkAccess;

    public NetworkAccess NetworkAccess { get; }
}
