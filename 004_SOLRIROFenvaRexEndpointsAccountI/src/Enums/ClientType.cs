/*
 * Client kinds. The default value is Undefined.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums
{
    public enum ClientType
    {
        Undefined,
        TradingClient,
        HedgingClient,
        TradingAdvisor
    }
}
