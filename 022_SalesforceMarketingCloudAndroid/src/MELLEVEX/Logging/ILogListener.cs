/*
 * The Java LogListener that the toolkit's Logger writes each log line to.
 */
using Android.Runtime;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Logging
{
	/// <summary>
	/// Java objects that implement the Java interface surface here; a .NET implementation such as
	/// ILogListenerImplementor supplies Out.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogListener", DoNotGenerateAcw=true)]
	public interface ILogListener : IJavaObject, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The signature binds to Java out taking a LogLevel, two Strings and a Throwable and
		/// returning nothing.
		/// </summary>
		[Register ("out", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		void Out (global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel level, string tag, string message, global::Java.Lang.Throwable throwable);
	}
}
