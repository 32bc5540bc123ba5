/*
 * Lists the menu section kinds, from funding options to header and footer.
 */
namespace FenvaRex.Mobile.Core.Common.Menu
{
    public enum MenuSectionType
    {
        FundingOptions,
        ResearchAndTradeIdeas,
        TradingHistory,
        Account,
        Header,
        Footer
    }
}
