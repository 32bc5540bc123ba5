using System;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Interfaces.Observers;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.User;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services;

/// <summary>
/// NIGO ("not in good order"): the client's current contract says so, at sign-in from the account data and then from the
/// account's contract stream while subscribed (each change is also raised and published). A NIGO client is shown a message;
/// the documents are verified on the mobile pages' host.
/// </summary>
[SingleInstanceIoCRegistration]
public class NIGOService : INIGOService
{
    private const string HostKey = "mobileHostName";
    private const string DocumentVerificationPage = "DocumentVerification";

    private readonly IUserRepository _userRepository;
    private readonly IChangesObserver<ContractChange> _contractChangesObserver;
    private readonly IDialogService _dialogService;
    private readonly ILocalizationProvider _localizationProvider;
    private readonly IInterestingItemsRepository _interestingItemsRepository;
    private readonly IMvxMessenger _messenger;
    private IDisposable _subscription;
    private bool? _isNigo;

    public NIGOService(IUserRepository userRepository, IChangesObserver<ContractChange> contractChangesObserver, IDialogService dialogService,
        ILocalizationProvider localizationProvider, IInterestingItemsRepository interestingItemsRepository, IMvxMessenger messenger)
    {
        _userRepository = userRepository;
        _contractChangesObserver = contractChangesObserver;
        _dialogService = dialogService;
        _localizationProvider = localizationProvider;
        _interestingItemsRepository = interestingItemsRepository;
        _messenger = messenger;
    }

    public event EventHandler<ContractChange> ContractChanged;

    public bool CheckIsNIGO() => _isNigo ?? (_userRepository.TryGetUser(out var user) && user.Contract?.IsNIGO == true);

    public Task<string> GetDocumentVerificationUrl() =>
        Task.FromResult($"{_interestingItemsRepository.GetItem(HostKey)?.TrimEnd('/')}/{DocumentVerificationPage}");

    public ValueTask ShowLoginNIGOMessageIfNeeded() => ShowNIGOMessageIfNeeded();

    public async ValueTask ShowNIGOMessageIfNeeded()
    {
        if (!CheckIsNIGO())
            return;

        await _dialogService.ShowDialog(new Dialog
        {
            Title = _localizationProvider["NIGOTitle"],
            Message = _localizationProvider["NIGOMessage"],
            FirstButtonText = _localizationProvider[LocalizationKeyNames.Ok],
        });
    }

    public void Subscribe()
    {
        if (_subscription != null || !_userRepository.TryGetUser(out var user))
            return;

        _subscription = _contractChangesObserver.SubscribeFor(user.CurrentClientAccountId, change =>
        {
            _isNigo = change.IsNIGO;
            ContractChanged?.Invoke(this, change);
            _messenger.Publish(new ContractChangedMessage(this, change));
        });
    }

    public void Unsubscribe()
    {
        _subscription?.Dispose();
        _subscription = null;
        _isNigo = null;
    }
}
