/*
 * View model for the overview screen, exposing the margin, user roles, account currency, the links
 * and permissions for funds actions and the commands for funds buttons and the account list.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview.Interfaces
{
    public interface IClientFinancialOverviewViewModel : ISubscriber, IDisclaimerViewModel, IViewModelBase
    {
        /// <summary>
        /// Each funds button passes its FundsActionType as the command parameter, so one command
        /// can serve add, withdraw and transfer.
        /// </summary>
        IMvxCommand<FundsActionType> FundsButtonClickedCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string AccountCurrencyIso { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Each of the three funds actions has its own link property, matching the three
        /// FundsActionType members.
        /// </summary>
        string AddFundsUrl { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string WithdrawFundsUrl { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string TransferFundsUrl { get; }

        /// <summary>
        /// Only add and withdraw have a permission flag here.
        /// </summary>
        bool CanAddFunds { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool CanWithdrawFunds { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMargin Margin { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IUserRoles UserRoles { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Opening the account list is an async command.
        /// </summary>
        IMvxAsyncCommand OpenAccountListCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
