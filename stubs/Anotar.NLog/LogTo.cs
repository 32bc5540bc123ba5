// Stands in for Anotar.NLog's LogTo (own code written from its callers): each call logs through NLog to the logger named
// after the calling class, which is what the woven calls did.
using System.Diagnostics;
using System.Runtime.CompilerServices;
using NLog;

namespace Anotar.NLog;

public static class LogTo
{
    public static void Debug(string format, params object[] args) => CallerLogger().Debug(format, args);

    public static void Info(string format, params object[] args) => CallerLogger().Info(format, args);

    public static void Error(string format, params object[] args) => CallerLogger().Error(format, args);

    public static void DebugException(string message, Exception exception) => CallerLogger().Debug(exception, message);

    public static void ErrorException(string message, Exception exception) => CallerLogger().Error(exception, message);

    private static Logger CallerLogger()
    {
        var type = new StackTrace(false).GetFrames().Select(f => f.GetMethod()?.DeclaringType).FirstOrDefault(t => t != typeof(LogTo));
        while (type?.DeclaringType != null && type.IsDefined(typeof(CompilerGeneratedAttribute), false))
            type = type.DeclaringType;
        return LogManager.GetLogger(type?.FullName ?? nameof(LogTo));
    }
}
