/*
 * GTC and GTD, numbered from 1, which leaves 0 unnamed.
 */
namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums
{
    public enum AlertExpiry
    {
        GTC = 1,
        GTD = 2
    }
}
