using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Common.Utils.Analytics;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Commands.ClientFinancialOverview.Interfaces;
using FenvaRex.Target.World.FenvaRexMobileAppLoggingService;
using FenvaRex.Target.World.FenvaRexMobileAppLoggingService.Enums;
using SOLRIRO.Shared.Abstractions.Services;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.ClientFinancialOverview
{
    public class FundsButtonClickedCommandBuilder : AsyncGuardedDataContextCommandBuilder<IClientFinancialOverviewViewModel, FundsActionType>, IFundsButtonClickedCommandBuilder
    {
        private readonly ISecureBrowserService _secureBrowserService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FundsButtonClickedCommandBuilder(
            ISecureBrowserService secureBrowserService) : base()
        {
        }

        protected override bool ShouldNotifyAboutLongOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get;
        } = true;
    }
}
