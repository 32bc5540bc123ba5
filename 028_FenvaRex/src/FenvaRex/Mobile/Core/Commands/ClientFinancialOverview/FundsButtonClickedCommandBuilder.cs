/*
 * Command bound to a client financial overview view model, taking a FundsActionType as its
 * parameter. On execution it picks the add, withdraw or transfer URL from the data context and
 * opens it through the secure browser service. The base builder supplies the guarding and data
 * context wiring.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.ClientFinancialOverview.Interfaces;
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
            _secureBrowserService = secureBrowserService;
        }

        /// <summary>
        /// Returns true, which asks the base command to treat this action as a long operation.
        /// </summary>
        protected override bool ShouldNotifyAboutLongOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get;
        } = true;

        protected override async Task ExecuteCommandAction(FundsActionType parameter, CancellationToken cancellationToken = default)
        {
            // Add and Withdraw map to their own URLs. Any other value, including ones not named
            // here, falls back to the transfer URL.
            var url = parameter switch
            {
                FundsActionType.Add => DataContext.AddFundsUrl,
                FundsActionType.Withdraw => DataContext.WithdrawFundsUrl,
                _ => DataContext.TransferFundsUrl
            };
            // A null or empty URL means no browser is opened and the command finishes without
            // doing anything.
            if (!string.IsNullOrEmpty(url))
                await _secureBrowserService.OpenAsync(url);
        }
    }
}
