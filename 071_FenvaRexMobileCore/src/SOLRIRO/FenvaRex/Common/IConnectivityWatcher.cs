using SOLRIRO.FenvaRex.Common.Enums;

namespace SOLRIRO.FenvaRex.Common;

public interface IConnectivityWatcher
{
    NetworkAccess CurrentNetworkAccess { get; }
}
