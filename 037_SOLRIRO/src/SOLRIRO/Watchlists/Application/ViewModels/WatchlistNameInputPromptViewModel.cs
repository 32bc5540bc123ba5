/*
 * Backs a dialog for entering a watchlist name. Prepare stores the parameter, seeds WatchlistName,
 * and remembers both the starting name and the existing names. The submit command's can-execute
 * predicate accepts a name only if its trimmed form is non-empty, differs from the starting name
 * and matches no existing name, comparing case-insensitively in the current culture. A clash with
 * an existing name also sets ErrorMessage. Submitting closes with the entered name and the Submit
 * origin, cancelling with an empty string and the Cancel origin, and both request that the
 * keyboard be hidden.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Common;
using FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Dialogs;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.ViewModels;

public class WatchlistNameInputPromptViewModel : InputPromptViewModel<
    IWatchlistNameInputPromptParameter,
    IWatchlistNameInputPromptResult>, IWatchlistNameInputPromptViewModel
{

    private IMvxCommand _submitCommand;
    private IMvxCommand _cancelCommand;
    /// <summary>
    /// The starting name; entering it again, in any letter case, keeps submit disabled.
    /// </summary>
    private string _originalWatchlistName;
    private IEnumerable<string> _existsWatchlists;

    public WatchlistNameInputPromptViewModel(ICommandBuilderFactory commandBuilderFactory) : base(commandBuilderFactory)
    {

    }

    /// <summary>
    /// WatchlistName is passed as typed, untrimmed, because trimming is used only for the checks in
    /// CanExecute. It is read when the payload is produced.
    /// </summary>
    public override IMvxCommand SubmitCommand => _submitCommand ?? (_submitCommand = GetCloseCommandBuilder(() => BackAction(WatchlistName, TextInputCloseOrigin.Submit))
    .AttachCanExecute(CanExecute)
    .BuildCommand());

    public override IMvxCommand CancelCommand => _cancelCommand ?? (_cancelCommand = GetCloseCommandBuilder(() => BackAction(string.Empty, TextInputCloseOrigin.Cancel)).BuildCommand());

    private IWatchlistNameInputPromptParameter _inputPromptParameters;
    public IWatchlistNameInputPromptParameter InputPromptParameters
    {
        get => _inputPromptParameters;
        private set
        {
            if (Equals(_inputPromptParameters, value))
                return;
            _inputPromptParameters = value;
            RaisePropertyChanged(() => InputPromptParameters);
        }
    }

    private string _errorMessage;
    public string ErrorMessage
    {
        get => _errorMessage;
        private set
        {
            // The ordinal comparison skips the notification when the same text is set again, which
            // CanExecute does on every run by clearing it first.
            if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
            {
                return;
            }

            _errorMessage = value;
            RaisePropertyChanged(() => ErrorMessage);
        }
    }

    private string _watchlistName = null;
    public string WatchlistName
    {
        get => _watchlistName;
        set
        {
            if (string.Equals(_watchlistName, value, StringComparison.Ordinal))
            {
                return;
            }

            _watchlistName = value;
            // SubmitCommand is announced as changed so the view re-reads it after each edit; the
            // getter hands back the same cached instance.
            RaisePropertyChanged(() => SubmitCommand);
            RaisePropertyChanged(() => WatchlistName);
        }
    }
    IWatchlistNameInputPromptParameter IResultViewModelBase<IWatchlistNameInputPromptParameter, IWatchlistNameInputPromptResult>.NavigationParameter => InputPromptParameters;

    public override void Prepare(IWatchlistNameInputPromptParameter parameter)
    {
        base.Prepare();
        InputPromptParameters = parameter;
        WatchlistName = parameter.WatchlistName;
        _originalWatchlistName = parameter.WatchlistName;
        _existsWatchlists = parameter.ExistsWatchlists;
    }

    private IAsyncGuardedDataContextCommandBuilder<WatchlistNameInputPromptViewModel> GetCloseCommandBuilder(Func<IWatchlistNameInputPromptResult> backAction)
    {
        return CommandBuilderFactory
            .Get<ICloseViewModelCommandBuilder<WatchlistNameInputPromptViewModel, IWatchlistNameInputPromptParameter, IWatchlistNameInputPromptResult>>()
            .AttachDataContext(this)
            .AttachPayloadProvider(backAction);
    }

    private WatchlistNameInputPromptResult BackAction(string watchlistName, TextInputCloseOrigin textInputCloseOrigin)
    {
        Messenger.Publish(new HideKeyboardRequestMessage(this));

        return new WatchlistNameInputPromptResult(watchlistName, textInputCloseOrigin);
    }

    private bool CanExecute()
    {
        // Cleared at the start of every run, so a taken-name message from an earlier entry
        // disappears once the name becomes empty, unchanged or free.
        ErrorMessage = string.Empty;

        // Whitespace-only names count as empty after Trim, so an entry of three spaces is rejected
        // without any message.
        if (string.IsNullOrEmpty(WatchlistName?.Trim()))
        {
            return false;
        }

        // Example: with starting name 'Tech', the entry ' tech ' trims to the same text ignoring
        // case, so submit stays disabled and no message is shown.
        if (string.Equals(_originalWatchlistName?.Trim(), WatchlistName?.Trim(), StringComparison.CurrentCultureIgnoreCase))
        {
            return false;
        }

        // Null when no list of existing names was passed.
        var exists = _existsWatchlists?.Any(watchlist => string.Equals(watchlist.Trim(), WatchlistName?.Trim(), StringComparison.CurrentCultureIgnoreCase));

        // When exists is null, !exists is also null and the ?? yields true, so any name that
        // passed the earlier checks is accepted. When exists is false the name is free. Example:
        // with existing names ['Energy'], the entry 'energy' gives true, so this branch is
        // skipped.
        if (!exists ?? true)
        {
            return true;
        }

        // Only a clash with an existing name produces a visible error; the earlier rejections
        // leave the message empty.
        ErrorMessage = LocalizationProvider["NameIsTaken"];

        return false;

    }
}
