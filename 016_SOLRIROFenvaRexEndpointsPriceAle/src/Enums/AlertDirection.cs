/*
 * Buy and Sell, numbered from 1, which leaves 0 unnamed.
 */
namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums
{
    public enum AlertDirection
    {
        Buy = 1,
        Sell = 2
    }
}
