/*
 * Names the backend roots whose base addresses are resolved separately.
 */
namespace SOLRIRO.FenvaRex.Core.Settings
{
    public enum ApiRoot
    {
        TradingApi,
        Onboarding,
        RecipientRegistration,
        StaticFiles,
        MockServer
    }
}
