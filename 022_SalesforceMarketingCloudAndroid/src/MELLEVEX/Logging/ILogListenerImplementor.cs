/*
 * A Java LogListener made in .NET: each line the Logger writes to it is raised to Handler as
 * LogOutEventArgs, with the sender given at construction.
 */
using System;
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Logging
{
	[global::Android.Runtime.Register ("mono/com/salesforce/marketingcloud/mellevex/components/logging/LogListenerImplementor")]
	internal sealed class ILogListenerImplementor : global::Java.Lang.Object, ILogListener
	{
		object sender;

		public EventHandler<LogOutEventArgs> Handler;

		public ILogListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/com/salesforce/marketingcloud/mellevex/components/logging/LogListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void Out (LogLevel level, string tag, string message, global::Java.Lang.Throwable throwable)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new LogOutEventArgs (level, tag, message, throwable));
		}

		internal static bool __IsEmpty (ILogListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
