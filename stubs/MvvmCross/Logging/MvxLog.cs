// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Diagnostics;

namespace MvvmCross.Logging;

internal static class MvxLog
{
    internal static void Error(string context, Exception exception) =>
        Trace.TraceError("MvvmCross: {0}: {1}", context, exception);
}
