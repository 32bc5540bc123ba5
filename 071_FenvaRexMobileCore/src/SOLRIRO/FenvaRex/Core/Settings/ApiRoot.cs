namespace SOLRIRO.FenvaRex.Core.Settings;

/// <summary>
/// The servers the REST endpoints talk to; each has its own base address setting.
/// </summary>
public enum ApiRoot
{
    /// <summary>Trading API: /tradingapi, /v2 and /dma routes.</summary>
    TradingApi,
    Onboarding,
    RecipientRegistration,
    /// <summary>Static JSON files.</summary>
    StaticFiles,
    MockServer
}
