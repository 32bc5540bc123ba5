/*
 * Event data carrying the network access level observed when connectivity changed. The level is
 * fixed at construction.
 */
using SOLRIRO.FenvaRex.Common.Enums;

namespace SOLRIRO.FenvaRex.Common.Events
{
    public class ConnectivityStatusChangedEventArgs : EventArgs
    {
        public ConnectivityStatusChangedEventArgs(NetworkAccess networkAccess) => NetworkAccess = networkAccess;

        public NetworkAccess NetworkAccess { get; }
    }
}
