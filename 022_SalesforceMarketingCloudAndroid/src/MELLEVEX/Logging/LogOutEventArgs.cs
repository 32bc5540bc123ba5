/*
 * One log line the Logger wrote to a LogListener: its level, tag, message and throwable.
 */
namespace Salesforce.MarketingCloud.Android.MELLEVEX.Logging
{
	public class LogOutEventArgs : global::System.EventArgs
	{
		public LogOutEventArgs (LogLevel level, string tag, string message, global::Java.Lang.Throwable throwable)
		{
			Level = level;
			Tag = tag;
			Message = message;
			Throwable = throwable;
		}

		public LogLevel Level { get; }
		public string Tag { get; }
		public string Message { get; }
		public global::Java.Lang.Throwable Throwable { get; }
	}
}
