/*
 * Notice for a close-only market: a fixed icon key plus a localized title and description, read on
 * each access.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Contracts.PresentationObjects.MarketStatus;

public class CloseOnlyMarketStatusPO : POBase, IMarketStatusPO
{
    public string IconKey => "Market_Close_Only";

    public string? Title => LocalizationProvider["MarketIsCloseOnly"];

    public string? Description => LocalizationProvider["PositionReduceOnly"];
}
