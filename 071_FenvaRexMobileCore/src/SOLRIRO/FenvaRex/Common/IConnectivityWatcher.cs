/*
 * Declares the current network access level and an event raised for connectivity changes.
 */
using SOLRIRO.FenvaRex.Common.Enums;
using SOLRIRO.FenvaRex.Common.Events;

namespace SOLRIRO.FenvaRex.Common
{
    public interface IConnectivityWatcher
    {
        NetworkAccess CurrentNetworkAccess { get; }

        event EventHandler<ConnectivityStatusChangedEventArgs> ConnectivityChanged;
    }
}
