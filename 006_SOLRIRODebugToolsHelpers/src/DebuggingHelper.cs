/*
 * Collects debug-time diagnostics and sends formatted lines to a pluggable output. Every printing
 * path goes through Output, which installs a no-op target if none was set, writes to Debug and
 * then to that target. Printing an object is gated twice: ignore lists and attributes suppress it
 * first, and then only opted-in types or caller names pass. Stopwatches in Time.Times are shared:
 * PrintWithCallerName reports the one keyed by the printed object, and AverageTime harvests and
 * clears them all after running an action. Values attached with SetInstanceData appear in later
 * prints of the same object.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace SOLRIRO.DebugTools.Helpers
{
    [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
    [ExcludeFromCodeCoverage]
    public static partial class DebuggingHelper
    {
        /// <summary>
        /// Samples per AverageTime key, kept across calls; once a list holds 10000 values, calls
        /// with a positive count return before adding more.
        /// </summary>
        private static readonly IDictionary<string, List<double>> TimesAvg =
            new Dictionary<string, List<double>>();

        /// <summary>
        /// Extra values attached by SetInstanceData, looked up through the key's own
        /// Equals/GetHashCode and joined with " - " into that object's printed line.
        /// </summary>
        private static readonly Dictionary<object, object[]> InstanceData =
            new Dictionary<object, object[]>();

        /// <summary>
        /// Keyed completion sources that can be created and later completed with true.
        /// </summary>
        public static class Threading
        {
            /// <summary>
            /// Plain dictionary rather than a concurrent one, holding one completion source per
            /// key.
            /// </summary>
            private static readonly IDictionary<object, TaskCompletionSource<bool>> WaitingTasks =
                new Dictionary<object, TaskCompletionSource<bool>>();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void InitializeWaitingTask(object key)
            {
                // Replaces any source already stored for the key, so a fresh, unresolved source is
                // in place after each call.
                WaitingTasks[key] = new TaskCompletionSource<bool>();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ReleaseWaitingTask(object key)
            {
                // Unknown keys are ignored; TrySetResult makes repeated releases harmless, and the
                // entry stays until the key is initialized again.
                if (WaitingTasks.ContainsKey(key))
                    WaitingTasks[key].TrySetResult(true);
            }
        }

        public static class Time
        {
            /// <summary>
            /// Stopwatches keyed by arbitrary objects; AverageTime reads and clears all of them,
            /// and GetStopWatchInfo reports the one keyed by a printed object.
            /// </summary>
            internal static readonly IDictionary<object, System.Diagnostics.Stopwatch> Times =
                new ConcurrentDictionary<object, System.Diagnostics.Stopwatch>();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void StartTimeMeasure(object key)
            {
                // Creates only on first use, so starting an existing key resumes its stopwatch and
                // elapsed time keeps accumulating rather than resetting.
                if (!Times.ContainsKey(key))
                    Times[key] = new System.Diagnostics.Stopwatch();

                Times[key].Start();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void StopTimeMeasure(object key)
            {
                // Stopping a key that was never started does nothing.
                if (!Times.ContainsKey(key))
                    return;

                Times[key].Stop();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetOutputTarget(Action<string> outputTarget)
        {
            // Replaces the previous target; a null target is swapped for a no-op on the next
            // Output.
            _outputTarget = outputTarget;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetInstanceData(this object target, params object[] data)
        {
            // Overwrites any data attached earlier to the same key.
            InstanceData[target] = data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintWithCallerName(
            this object target,
            int? id,
            string additionalMessage = null,
            [CallerMemberName] string callerMemberName = null,
            bool showTime = false,
            int stackTraceFrameCount = 0)
        {
            // Folds the id into the message and forwards to the string overload; id 7 with "done"
            // gives "[7] done", and a null id gives "[] ".
            PrintWithCallerName(
                target,
                $"[{id}] {additionalMessage ?? ""}",
                callerMemberName,
                showTime,
                stackTraceFrameCount);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintWithCallerName(
            this object target,
            string additionalMessage = null,
            [CallerMemberName] string callerMemberName = null,
            bool showTime = true,
            int stackTraceFrameCount = 0)
        {
            // A Type passed as target is printed as that type, with no instance; any other target
            // reports its runtime type, and a null target throws when GetType is called on it.
            var type = target is Type ? target as Type ?? typeof(object) : target.GetType();
            var typeName = type.Name;

            // Suppression comes first: a short type-name or caller-name match, or
            // PrintIgnoreAttribute on the type or on an instance method named like the caller,
            // ends the call even when a display-only rule would also match.
            if (PrintIgnoredTypes.Contains(typeName) || PrintIgnoredMethods.Contains(callerMemberName)
                || type.IsDefined(typeof(PrintIgnoreAttribute))
                || type
                       .GetMethod(callerMemberName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                       ?.IsDefined(typeof(PrintIgnoreAttribute))
                == true)
            {
                return;
            }

            // Opt-in gate: after the ignore checks, nothing prints unless the type or caller name
            // is in the display-only lists or carries PrintDisplayOnlyAttribute.
            if (!(PrintDisplayOnlyTypes.Contains(typeName) || PrintDisplayOnlyMethods.Contains(callerMemberName)
                  || type.IsDefined(typeof(PrintDisplayOnlyAttribute))
                  || type
                         .GetMethod(callerMemberName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                         ?.IsDefined(typeof(PrintDisplayOnlyAttribute)) == true))
            {
                return;
            }

            // Frame 0 is this method; higher indexes walk outward through its callers.
            var stackTrace = new StackTrace().GetFrames().ToList();

            if (stackTraceFrameCount > 0)
            {
                var ourFrames = new List<StackFrame>(stackTraceFrameCount);

                // Frame 0 is kept unconditionally; the loop filters the rest.
                ourFrames.Add(stackTrace[0]);

                // exclusive
                for (var i = 1; i < stackTraceFrameCount && i < stackTrace.Count; i++)
                {
                    // With a count of 3, only frames 1 and 2 are examined, so at most three frames
                    // print, fewer when some are skipped.
                    var stackFrame = stackTrace[i];

                    // Drops frames of this method and frames whose method names contain the
                    // Threading or Time nested class paths.
                    if (stackFrame.GetMethod() == MethodBase.GetCurrentMethod()
                        || stackFrame.GetMethod().Name.Contains(nameof(DebuggingHelper) + "." + nameof(Threading))
                        || stackFrame.GetMethod().Name.Contains(nameof(DebuggingHelper) + "." + nameof(Time))
                        || stackFrame.GetType().Name == target.ToString())
                    {
                        continue;
                    }

                    ourFrames.Add(stackFrame);
                }

                void PrintFrames(IList<StackFrame> frames)
                {
                    // Widest type-plus-method name length among the kept frames, used to align the
                    // line-number column.
                    var maxFrameMethodLength = frames
                        .Max(f => f.GetMethod().DeclaringType.Name.Length + f.GetMethod().Name.Length);

                    for (var i = 0; i < frames.Count; i++)
                    {
                        var frame = frames[i];

                        // Pads each name to the widest plus two; with widest 20 and this frame at
                        // 15, seven spaces follow.
                        var spacing = maxFrameMethodLength
                                      - (frame.GetMethod().DeclaringType.Name.Length + frame.GetMethod().Name.Length)
                                      + 2;

                        // Null when no symbol information is available, in which case "-" is
                        // printed.
                        var fileName = frame.GetFileName();

                        Output(
                            $"[{i}] - {frame.GetMethod().DeclaringType.Name}.{frame.GetMethod().Name}" +
                            $"{new string(' ', spacing)} - L.{frame.GetFileLineNumber():0000}" +
                            $" | {(fileName != null ? Path.GetFileNameWithoutExtension(fileName) : "-")}");
                    }
                }

                PrintFrames(ourFrames);
            }

            // Types implementing IDebugPrint get a compact format driven by the property names
            // listed in DebugPrintAttribute; the attribute-marked members handled below are not
            // printed for them.
            if (typeof(IDebugPrint).IsAssignableFrom(type))
            {
                var attr = type.GetCustomAttribute<DebugPrintAttribute>()?.Properties
                           ?? Enumerable.Empty<string>().ToList();
                // For a Type target this fresh object is printed; being new, it is never a key in
                // InstanceData, so no instance data appears.
                var instance = new object();

                if (!(target is Type))
                    instance = target;

                var instanceData = InstanceData.TryGetValue(instance, out var data)
                    ? string.Join(" - ", data)
                    : string.Empty;

                // Each listed property is read by name through reflection on target, formatted as
                // name:value and separated by spaces.
                Output(
                    $"[{type.Name}] - {instance} {instanceData} - [{callerMemberName}] - {string.Join(" ", attr.Select(p => $"{p}:{type.GetProperty(p).GetValue(target)}"))} {additionalMessage ?? ""}");
                return;
            }

            // Parameterless GetProperties and GetMethods return public members only, so
            // PrintDisplayAttribute on a non-public member is not picked up.
            var properties = type.GetProperties()
                .Where(p => p.IsDefined(typeof(PrintDisplayAttribute)))
                .ToList();
            // Marked methods are invoked with no arguments, so they must be parameterless.
            var methods = type.GetMethods()
                .Where(p => p.IsDefined(typeof(PrintDisplayAttribute)))
                .ToList();

            var instanceDataString = InstanceData.TryGetValue(target ?? new object(), out var objData)
                ? string.Join(" - ", objData.Select(o => o.ToString()))
                : string.Empty;

            // A Type target prints only its name and displayed members; an instance target also
            // gets its ToString, instance data, caller name and any stopwatch keyed by it, and
            // each marked member adds a [Name: value] segment.
            Output(
                $"[{typeName}]" + (target is Type
                    ? " - "
                    : $" - {target} - {instanceDataString} - [{callerMemberName}] - {GetStopWatchInfo(target)}")
                + (properties.Count + methods.Count == 0
                    ? ""
                    : " - " + string.Join(
                          " - ",
                          properties.Select(p => $"[{p.Name}: {p.GetValue(target)}]")
                              .Concat(methods.Select(p => $"[{p.Name}: {p.Invoke(target, null)}]"))))
                + $" {additionalMessage ?? ""}");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintIf(
            this object target,
            Func<bool> condition,
            string additionalMessage = null,
            [CallerMemberName] string callerMemberName = null,
            bool showTime = false,
            int stackTraceFrameCount = 0)
        {
            // The condition delegate runs on every call, before any printing work.
            if (!condition())
                return;

            target.PrintWithCallerName(additionalMessage, callerMemberName, showTime, stackTraceFrameCount);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintIf(
            this object target,
            bool condition,
            string additionalMessage = null,
            [CallerMemberName] string callerMemberName = null,
            bool showTime = false)
        {
            if (!condition)
                return;

            // This overload passes no frame count, so no stack trace is printed.
            target.PrintWithCallerName(additionalMessage, callerMemberName, showTime);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AttachStopwatch(
            this Action action,
            string actionDetails = null,
            [CallerMemberName] string callerMemberName = null)
        {
            // Times one synchronous run; if the action throws, the exception propagates and
            // nothing is printed.
            Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();

            action();

            stopwatch.Stop();

            Output(
                $"[METHOD: {callerMemberName}] - " +
                $"[Logic: {actionDetails}] - " +
                $"[Running time: {stopwatch.Elapsed.TotalMilliseconds}ms]");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AverageTime(
            this Action action,
            string actionDetails = null,
            [CallerMemberName] string callerMemberName = null,
            string namePrefix = null,
            int actionCallsCount = 50)
        {
            // prevent async function's auto generated calls
            if (callerMemberName?.Contains("MoveNext") == true)
                return;

            SetOutputTargetIfNeeded();

            // Once a key holds this many samples, later calls with a positive count run the action
            // once and return without adding samples.
            const int keepingCount = 10000;
            // Two-sided 95% normal quantile used for the confidence interval below.
            const double zValue = 1.96;

            // Ties samples to prefix, details and call count; prefix "A", details "sort" and 50
            // calls give "A-sort-50", and a null prefix gives "-sort-50".
            var key = $"{namePrefix}-{actionDetails}-{actionCallsCount}";
            var times = TimesAvg.ContainsKey(key)
                ? TimesAvg[key]
                : TimesAvg[key] = new List<double>();

            // call this action "callsCount" times and add the time result to the list

            for (var i = 1; i <= actionCallsCount; i++)
            {
                // The action's own duration is not measured here; samples come only from
                // stopwatches it drives through Time.StartTimeMeasure and StopTimeMeasure.
                action();

                // The list only grows after the loop, so this check is either true on the first
                // iteration or never.
                if (times.Count >= keepingCount)
                    return;
            }

            // One sample per stopwatch key; because restarting a key accumulates, a key timed in
            // each of 50 calls yields one sample covering all 50, and zero readings are dropped.
            times.AddRange(Time.Times.Select(t => t.Value.Elapsed.TotalMilliseconds)
                .Where(t => !t.Equals(default(double))));

            // Clears every stopwatch, including ones keyed by objects for PrintWithCallerName, so
            // the next run starts from zero.
            Time.Times.Clear();

            if (times.Count == 0)
                return;

            var avg = times.Average();
            var stdDev = GetStandardDeviation(times);
            // Example: average 10, std-dev 2 and 10000 samples give a half-width of 1.96*2/100 =
            // 0.0392, so (9.9608, 10.0392).
            var confIntLow = avg - (zValue * stdDev / Math.Sqrt(times.Count));
            var confIntHigh = avg + (zValue * stdDev / Math.Sqrt(times.Count));

            // calc avg, stddev, confint
            // print when list hits X values count

            if (times.Count >= keepingCount)
            {
                // Because saturated keys return inside the loop, this prints on the call whose
                // samples first bring the count to the limit.
                Output(
                    $"[AVERAGING: {callerMemberName}] - " +
                    $"[Logic: {actionDetails}] - " +
                    $"[Running times count: {times.Count}] - " +
                    $"[Running times avg: {avg}ms] - " +
                    $"[Running times std-dev: {stdDev}ms] - " +
                    $"[Running times conf-int 95%: ({confIntLow}, {confIntHigh})]");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintValues(this object target, params string[] memberNames)
        {
            if (memberNames.Length == 0)
                return;

            foreach (var memberName in memberNames)
            {
                var type = target.GetType();
                var prop = type.GetRuntimeProperty(memberName);
                // A field wins over a same-named property, and names matching neither are skipped
                // without output.
                var field = type.GetField(memberName);

                if (field != null)
                    Output($"{memberName}: {field.GetValue(target)}");
                else if (prop != null)
                    Output($"{memberName}: {prop.GetValue(target)}");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Dump(this string value)
        {
            Output(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DumpSameLine(this string value)
        {
            // Writes exactly as Dump does, through the same Output path.
            Output(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExecInMilliseconds(this string value, DateTime dateTime)
        {
            // Elapsed time is measured against local DateTime.Now, so dateTime should come from
            // DateTime.Now; a start 250 ms earlier prints "name: 250ms", with any fractional part.
            Output($"{value}: {(DateTime.Now - dateTime).TotalMilliseconds}ms");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Output(string value)
        {
            // Guarantees _outputTarget is non-null before it is invoked below.
            SetOutputTargetIfNeeded();

            // Debug.WriteLine is compiled in only when DEBUG is defined, so other builds reach
            // just the custom target.
            Debug.WriteLine(value);

            _outputTarget(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetOutputTargetIfNeeded()
        {
            if (_outputTarget != null)
                return;

            // The default target discards lines, so without SetOutputTarget output reaches only
            // Debug.
            SetOutputTarget(line =>
            {
            });
        }

        /// <summary>
        /// Matched against Type.Name, the short name without namespace, so a type with one of these
        /// names in any namespace is suppressed.
        /// </summary>
        private static readonly string[] PrintIgnoredTypes = new[]
        {
            nameof(DebuggingHelper),
            nameof(System.Random),
            nameof(ReadOnlyDictionary<object, object>),
            nameof(Encoding),
            nameof(LambdaExpression),
            "BooleanExpression",
            "PropertyAccessExpression",
            nameof(MethodCallExpression),
            "ProjectionExpression",
            "EnumerableType"
        };

        /// <summary>
        /// Matched against the caller member name passed to the print methods, not against the
        /// printed type.
        /// </summary>
        private static readonly string[] PrintIgnoredMethods = new[]
        {
            nameof(System.Convert.ToInt32),
            nameof(Convert.ToDateTime),
            nameof(ToString),
            nameof(Console.WriteLine),
            nameof(Path.GetFileName),
            nameof(Encoding.GetBytes),
            "DeserializeObject",
            "SerializeObject",
            nameof(TimeSpan.FromMilliseconds),
            nameof(HttpResponseMessage),
            nameof(HttpClient.DeleteAsync),
            nameof(Stack.Peek),
        };

        /// <summary>
        /// Opt-in list, consulted only after the ignore lists have let a print through.
        /// </summary>
        private static readonly string[] PrintDisplayOnlyTypes = new[]
        {
            nameof(DebuggingHelper),
        };

        /// <summary>
        /// A caller name listed here must still pass PrintIgnoredMethods first.
        /// </summary>
        private static readonly string[] PrintDisplayOnlyMethods = new[]
        {
            nameof(System.Convert.ToInt32),
            nameof(Convert.ToDateTime),
            nameof(ToString),
            nameof(TimeSpan.FromMilliseconds),
            nameof(HttpResponseMessage),
            nameof(HttpClient.DeleteAsync),
            nameof(Stack.Peek),
        };

        /// <summary>
        /// Null until set; Output fills it lazily with a no-op.
        /// </summary>
        private static Action<string> _outputTarget;

        private static string GetStopWatchInfo(object target)
        {
            // Reports the stopwatch keyed by the same object, including time still running if it
            // has not been stopped.
            return target != null && Time.Times.TryGetValue(target, out var stopwatch)
                ? $"[Stopwatch: {stopwatch.Elapsed.TotalMilliseconds}ms]"
                : string.Empty;
        }

        private static double GetStandardDeviation(IList<double> values)
        {
            var average = values.Average();
            // Population standard deviation, dividing by n: values 2 and 4 give mean 3, squared
            // deviations summing to 2, 2/2 = 1, root 1; AverageTime calls it only with a non-empty
            // list, since Average throws on an empty one.
            return Math.Sqrt(values.Sum(v => (v - average) * (v - average)) / values.Count);
        }
    }
}
