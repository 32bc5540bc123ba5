// Part of the stand-in for the phone platform: dialogs and action sheets are printed and the choice is read from the next input line
// ("1"/"2" for a dialog's buttons, optionally followed by "x" to tick its checkbox and "p" to turn the device's push notifications
// on, as the user does in the device settings a dialog sends them to; an option's number for a sheet; anything else cancels).
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Host;

public class ConsoleDialogs : IDialogPresenter
{
    private readonly TextReader _input;
    private readonly TextWriter _output;
    private readonly ConsolePlatform _platform;

    public ConsoleDialogs(TextReader input, TextWriter output, ConsolePlatform platform)
    {
        _input = input;
        _output = output;
        _platform = platform;
    }

    /// <summary>Whether a dialog or sheet waits for its answer, and when one was last answered: the host waits for a command
    /// while it asks, so that its next question, not the command prompt, takes the next line.</summary>
    public bool Asking { get; private set; }

    public DateTime LastAnswered { get; private set; }

    private string ReadAnswer()
    {
        Asking = true;
        try
        {
            return _input.ReadLine();
        }
        finally
        {
            (Asking, LastAnswered) = (false, DateTime.UtcNow);
        }
    }

    public Task<IDialogResult> Present(IDialog dialog)
    {
        _output.WriteLine($"[dialog] {dialog.Title} {dialog.Subtitle} {dialog.Message}".TrimEnd());
        if (!string.IsNullOrEmpty(dialog.CheckboxTitle))
            _output.WriteLine($"  [ ] {dialog.CheckboxTitle} (add x to tick)");
        _output.WriteLine($"  1: {dialog.FirstButtonText}  2: {dialog.SecondButtonText}");
        var answer = (ReadAnswer() ?? "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (answer.Contains("p"))
            _platform.PushNotificationsEnabled = true;
        var option = answer.FirstOrDefault() switch { "1" => DialogOption.First, "2" => DialogOption.Second, _ => DialogOption.Canceled };
        return Task.FromResult<IDialogResult>(new Result(option, answer.Contains("x")));
    }

    public Task<IActionSheetOption> Present(IActionSheet actionSheet)
    {
        _output.WriteLine($"[action sheet] {actionSheet.Title} {actionSheet.Message}".TrimEnd());
        for (var i = 0; i < actionSheet.Options.Count; i++)
            _output.WriteLine($"  {i + 1}: {actionSheet.Options[i].Title}");
        var chosen = int.TryParse(ReadAnswer(), out var number) && number >= 1 && number <= actionSheet.Options.Count
            ? actionSheet.Options[number - 1]
            : null;
        return Task.FromResult(chosen);
    }

    private record Result(DialogOption Option, bool IsCheckboxChecked) : IDialogResult;
}
