using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Abstractions;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionDefaultStrategy : ClientFinancialOverviewOptionsStrategyBase, IClientFinancialOverviewOptionDefaultStrategy
    {
        protected override ClientFinancialOverviewType ClientFinancialOverviewType { get; }
    }
}
