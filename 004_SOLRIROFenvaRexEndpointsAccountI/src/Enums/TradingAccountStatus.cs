/*
 * Trading account state. The default value is Open.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums
{
    public enum TradingAccountStatus
    {
        Open,
        Closed,
    }
}
