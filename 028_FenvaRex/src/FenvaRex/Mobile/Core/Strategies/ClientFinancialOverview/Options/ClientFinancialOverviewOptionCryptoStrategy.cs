using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Abstractions;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionCryptoStrategy : ClientFinancialOverviewOptionsStrategyBase, IClientFinancialOverviewOptionCryptoStrategy
    {
        protected override ClientFinancialOverviewType ClientFinancialOverviewType { get; }
    }
}
