/*
 * Screen logic for picking a test account. It loads the accounts from the credentials service into
 * an observable list, and its two commands close the screen with the chosen username, password and
 * selection action as the result. The instant-login command first switches the app to the
 * account's environment. An empty list sets an error message instead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Config;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.DevTools.Models;
using SOLRIRO.DevTools.PresentationObjects;
using SOLRIRO.DevTools.Services;
using SOLRIRO.Shared.Abstractions.Dev;

namespace SOLRIRO.DevTools.ViewModels;

[Title("TestAccounts")]
public class TestAccountsCredentialsViewModel : ResultViewModelBase<TestAccountsCredentialsViewModel.Parameter, TestAccountsCredentialsViewModel.Result>
{
    private readonly TestAccountCredentialsService _testAccountCredentialsService;
    private readonly IMvxMessenger _messenger;
    private readonly IDevOptionsService _devOptionsService;

    private string _errorText;

    public ICiObservableCollection<TestAccountCredentialsPO> Accounts { get; } = new CiObservableCollection<TestAccountCredentialsPO>();

    public TestAccountsCredentialsViewModel(TestAccountCredentialsService testAccountCredentialsService, IMvxMessenger messenger, IDevOptionsService devOptionsService)
    {
        _testAccountCredentialsService = testAccountCredentialsService;
        _messenger = messenger;
        _devOptionsService = devOptionsService;

        // Both commands share one handler and differ only in the action they pass along, which the
        // Result carries back.
        SelectCommand = new MvxAsyncCommand<TestAccountCredentialsPO>(a => SelectAccountAction(a, AccountSelectionAction.FillCredentials));
        SelectAndLoginCommand = new MvxAsyncCommand<TestAccountCredentialsPO>(a => SelectAccountAction(a, AccountSelectionAction.InstantLogin));
    }

    public IMvxAsyncCommand<TestAccountCredentialsPO> SelectCommand { get; }
    public IMvxAsyncCommand<TestAccountCredentialsPO> SelectAndLoginCommand { get; }

    public string ErrorText
    {
        get => _errorText;
        set
        {
            // Ordinal comparison skips the change notification when the same text is assigned
            // again.
            if (string.Equals(_errorText, value, StringComparison.Ordinal))
            {
                return;
            }

            _errorText = value;
            RaisePropertyChanged();
        }
    }

    protected override Task InitializeViewModel()
    {
        var accounts = _testAccountCredentialsService.GetAccounts();
        // Enums sort by their underlying value, so accounts are grouped by environment from the
        // highest value down, then ordered by username within each group.
        Accounts.ReplaceWith(accounts
            .Select(a => new TestAccountCredentialsPO(a.Username, a.Password, a.Description, a.Environment))
            .OrderByDescending(a => a.Environment)
            .ThenBy(a => a.Username)
            .ToList());

        // The service returns an empty list both when dev options are hidden and when reading
        // fails, so either case shows this message.
        if (!Accounts.Any())
        {
            ErrorText = "Account selector is not available for store release.";
        }

        return base.InitializeViewModel();
    }

    private async Task SelectAccountAction(TestAccountCredentialsPO selectedAccount, AccountSelectionAction action)
    {
        // Any exception, whether from switching the environment or from closing, is swallowed; the
        // screen may then stay open and no result is returned.
        try
        {
            if (action == AccountSelectionAction.InstantLogin)
            {
                // The switch is made before the screen closes with the result.
                _devOptionsService.SwitchEnvironment(selectedAccount.Environment);
            }

            // Closing with a Result hands the credentials and the action back to whoever opened
            // this screen.
            await NavigationService.Close(this, new Result(selectedAccount.Username, selectedAccount.Password, action));
        }
        catch (Exception)
        {
            //no action, just don't crash
        }
    }

    /// <summary>
    /// Navigation parameter whose OnResult takes a Result and returns a Task.
    /// </summary>
    public class Parameter : IResultParameter<Result>
    {
        public Func<Result, Task> OnResult { get; set; }
    }

    /// <summary>
    /// Outcome of the screen: the chosen credentials and whether an instant login was requested.
    /// </summary>
    public class Result(string username, string password, AccountSelectionAction action)
    {
        public string Username { get; } = username;
        public string Password { get; } = password;
        public AccountSelectionAction Action { get; } = action;
    }
}
