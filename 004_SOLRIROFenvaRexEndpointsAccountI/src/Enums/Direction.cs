/*
 * Trade direction. The default value of this enum is Buy.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums
{
    public enum Direction
    {
        Buy,
        Sell,
    }
}
