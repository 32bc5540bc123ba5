/*
 * Notice for a suspended market: a fixed icon key plus a localized title and description, read on
 * each access.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Contracts.PresentationObjects.MarketStatus;

public class SuspendedStatusPO : POBase, IMarketStatusPO
{
    public string IconKey => "Market_Suspended";

    public string? Title => LocalizationProvider["MarketSuspended"];

    public string? Description => LocalizationProvider["TradingUnavailable"];
}
