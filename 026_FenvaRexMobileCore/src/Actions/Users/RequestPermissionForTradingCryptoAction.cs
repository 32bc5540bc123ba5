/*
 * Decides whether to prompt the user about crypto trading permission for a client account. It
 * first looks up the crypto tile in the interesting-items repository and deletes it once the
 * account already has crypto trading permissions. It then stops if the account is enabled for
 * cryptocurrency trading. Otherwise it shows the crypto permission dialog and, only if that
 * returns true, opens a crypto trading account through the injected action. The opening call is
 * wrapped in the inherited IsBusy.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Markets.Interfaces;
using FenvaRex.Mobile.Core.Actions.Users.Interfaces;
using FenvaRex.Mobile.Core.Adapters.Extensions;
using FenvaRex.Mobile.Core.Events.Interfaces;
using FenvaRex.Mobile.Core.Events.Users;
using FenvaRex.Mobile.Core.Providers.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.UserSetting.UserDetails.NonStates.Create;
using FenvaRex.Mobile.Framework.MvvmCreator.Application.Events.EventInterfaces;
using FenvaRex.Mobile.Framework.MvvmCreator.Application.Events.Interfaces;
using FenvaRex.Mobile.Framework.MvvmCreator.Application.Events.Support;
using FenvaRex.Mobile.Framework.MvvmCreator.DataBinding;
using FenvaRex.Mobile.Framework.MvvmCreator.Data.Controllers;
using FenvaRex.Mobile.Libs.Miscellaneous.ExecutionContextInfrastructure.Interfaces;
using JetBrains.Annotations;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using FenvaRex.Domain.Values;
using FenvaRex.Domain.Actions;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.ValueObjects;
using FenvaRex.Domain.Collections;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.UseCases.Other.Interfaces;
using FenvaRex.Domain.Requests;
using FenvaRex.Domain.Exceptions;
using FenvaRex.Mobile.DomainServices.Handlers.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.ViewModels.Market;
using FenvaRex.Mobile.Core.ViewModels.Market.Specialised;
using FenvaRex.Mobile.Core.Services.Interactions.TradingAccount.Interfaces;
using FenvaRex.Mobile.Core.TradingAccounts.Interfaces;
using FenvaRex.Domain.Models.Finish;
using FenvaRex.Domain.Responses;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.Actions.Users
{
    public class RequestPermissionForTradingCryptoAction : GuardedAction, IRequestPermissionForTradingCryptoAction
    {
        private readonly IDialogService _dialogService;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
        /// <summary>
        /// Action that performs the actual account opening once the user agrees in the dialog.
        /// </summary>
        private readonly IOpenCryptoTradingAccountAction _requestPermissionAction;
        private readonly IInterestingItemsRepository _interestingItemsRepository;

        public RequestPermissionForTradingCryptoAction(IDialogService dialogService,
            IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
            IOpenCryptoTradingAccountAction requestPermissionAction,
            IInterestingItemsRepository interestingItemsRepository)
        {
            _dialogService = dialogService;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
            _requestPermissionAction = requestPermissionAction;
            _interestingItemsRepository = interestingItemsRepository;
        }

        public async Task RequestPermission(IClientAccount clientAccount)
        {
            // Takes the first repository item whose Key is the crypto account tile type; when none
            // matches, the type test below sees whatever default the extension returns and does
            // not match.
            var cryptoTile = _interestingItemsRepository.GetCollection()
                .FirstOrDefaultValue(x => x.Key == InterestingItemType.CryptoAccountInterestingItem);

            // Both conditions are needed: the item must be the crypto permission tile type, and
            // the account must already hold crypto trading permissions. The `is` test is false for
            // null, so a missing tile is skipped.
            if (cryptoTile is CryptoPermissionInterestingItem
                && clientAccount.HasCryptoTradingPermissions())
            {
                // The tile is removed before the enabled check, so cleanup happens even when the
                // method returns early below.
                await _interestingItemsRepository.Delete(cryptoTile);
            }

            // Accounts already enabled for cryptocurrency trading get no dialog; this is a
            // separate check from HasCryptoTradingPermissions above.
            if (clientAccount.IsEnabledForCryptocurrencyTrading())
            {
                return;
            }

            // A true result means the user chose to go on; false or dismissal ends the method with
            // nothing opened.
            var navigateToCryptoPermissionDialog = await _dialogService.ShowManageCryptoPermissionDialog();

            if (navigateToCryptoPermissionDialog)
            {
                // Awaited, so RequestPermission completes only after the account-opening action
                // has finished.
                await IsBusy(() => _requestPermissionAction.OpenCryptoTradingAccount());
            }
        }
    }
}
