namespace SOLRIRO.FenvaRex.Common.Enums;

/// <summary>How far the device can reach over the network.</summary>
public enum NetworkAccess
{
    Unknown = 0,
    None = 1,
    Local = 2,
    ConstrainedInternet = 3,
    Internet = 4
}
