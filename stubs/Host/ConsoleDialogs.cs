// Part of the stand-in for the phone platform: dialogs and action sheets are printed and the choice is read from the next input line
// ("1"/"2" for a dialog's buttons, optionally followed by "x" to tick its checkbox and "p" to turn the device's push notifications
// on, as the user does in the device settings a dialog sends them to; an option's number for a sheet; anything else cancels).
using System.Collections.Concurrent;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Host;

public class ConsoleDialogs : IDialogPresenter
{
    private readonly TextReader _input;
    private readonly TextWriter _output;
    private readonly ConsolePlatform _platform;

    // One reader takes the input lines: a dialog waiting for its answer gets the next one, the command prompt the others.
    private readonly BlockingCollection<string> _lines = new();
    private TaskCompletionSource<string> _waiting;

    public ConsoleDialogs(TextReader input, TextWriter output, ConsolePlatform platform)
    {
        _input = input;
        _output = output;
        _platform = platform;
        new Thread(ReadInput) { IsBackground = true, Name = "input" }.Start();
    }

    /// <summary>The next line for the command prompt (null when the input ends).</summary>
    public string ReadCommand()
    {
        try
        {
            return _lines.Take();
        }
        catch (InvalidOperationException)
        {
            return null;
        }
    }

    private void ReadInput()
    {
        string line;
        while ((line = _input.ReadLine()) != null)
            Deliver(line);
        lock (_lines)
        {
            _waiting?.SetResult(null);
            _lines.CompleteAdding();
        }
    }

    private void Deliver(string line)
    {
        lock (_lines)
        {
            if (_waiting == null)
            {
                _lines.Add(line);
                return;
            }
            _waiting.SetResult(line);
            _waiting = null;
        }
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
            TaskCompletionSource<string> waiting;
            lock (_lines)
            {
                // A line typed ahead (while a command ran) answers it.
                if (_lines.TryTake(out var typedAhead) || _lines.IsAddingCompleted)
                    return typedAhead;
                _waiting = waiting = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            }
            return waiting.Task.Result;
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
