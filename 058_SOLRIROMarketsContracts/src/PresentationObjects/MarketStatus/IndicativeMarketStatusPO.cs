/*
 * Notice for an indicative market. The icon key is a public constant so other code can refer to
 * it, and the title and description are localized on each access.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Contracts.PresentationObjects.MarketStatus;

public class IndicativeMarketStatusPO : POBase, IMarketStatusPO
{
    public const string IndicativeMarketStatusIconKey = "Indicative_Market_Status";

    public string IconKey => IndicativeMarketStatusIconKey;

    public string Title => LocalizationProvider["IndicativeMarketStatusTitle"];

    public string Description => LocalizationProvider["IndicativeMarketStatusDescription"];
}
