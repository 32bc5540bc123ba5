// Part of the stand-in for the phone platform: snackbars the app asks for are printed; the host's `snackbar button`,
// `snackbar tap` and `snackbar expire` commands act on the last one shown, as a tap on its button, on it, or its timeout would.
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Host;

public class ConsoleSnackbars
{
    private readonly TextWriter _output;
    private readonly MvxSubscriptionToken _token;
    private ISnackbarPayload _shown;

    public ConsoleSnackbars(IMvxMessenger messenger, TextWriter output)
    {
        _output = output;
        _token = messenger.Subscribe<SnackbarMessage>(OnSnackbar, MvxReference.Strong);
    }

    private void OnSnackbar(SnackbarMessage message)
    {
        if (message.Show)
        {
            _shown = message.Payload;
            var button = string.IsNullOrEmpty(_shown.ButtonText) ? "" : $" [{_shown.ButtonText}]";
            _output.WriteLine($"[snackbar] {_shown.Message}{button}");
        }
        else if (_shown != null && (message.Keys.Contains(_shown.Key) || message.Id == _shown.Id))
        {
            _shown = null;
        }
    }

    public async Task Act(string what)
    {
        var shown = _shown ?? throw new InvalidOperationException("no snackbar is shown");
        _shown = null;
        var command = what switch
        {
            "button" => shown.ActionButtonTappedCommand,
            "tap" => shown.SnackbarTappedCommand,
            "expire" => shown.SnackbarExpiredCommand,
            _ => throw new ArgumentException("snackbar button|tap|expire")
        };
        if (command != null)
            await command.ExecuteAsync();
    }
}
