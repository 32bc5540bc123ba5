/*
 * Lists three change kinds: a manual trigger, a portfolio update and a PnL change.
 */
namespace SOLRIRO.Charts.DataAdapter.Enums;

public enum ChangeTypes
{
    ManualTrigger,
    PortfolioUpdated,
    PnLChanged
}
