namespace SOLRIRO.PriceAlerts.Application.Enums;

public enum AlertExpiry
{
    /// <summary>
    /// Good till canceled
    /// </summary>
    GTC = 1,

    GTD = 2
}
