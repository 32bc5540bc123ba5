using System.Net.NetworkInformation;
using SOLRIRO.FenvaRex.Common.Enums;

namespace SOLRIRO.FenvaRex.Common.Services;

/// <summary>Network reachability as the operating system reports it: an available network counts as internet access.</summary>
[SingleInstanceIoCRegistration]
public class ConnectivityWatcher : IConnectivityWatcher
{
    public NetworkAccess CurrentNetworkAccess =>
        NetworkInterface.GetIsNetworkAvailable() ? NetworkAccess.Internet : NetworkAccess.None;
}
