/*
 * The Java AnalyticsManager interface of MarketingCloudSdk: turns analytics and predictive
 * intelligence (PI) analytics on and off, sets the PI identifier and tracks page views. Each
 * member calls the Java object's own implementation through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Analytics
{
	/// <summary>
	/// DoNotGenerateAcw=true: binds an existing Java interface, so no Java class is generated.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/analytics/AnalyticsManager", DoNotGenerateAcw=true)]
	public interface IAnalyticsManager : IJavaObject, IJavaPeerable
	{
		/// <summary>
		/// A static field inside the interface, shared by all implementers; the true argument marks
		/// the Java type as an interface.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/analytics/AnalyticsManager", typeof (IAnalyticsManager), true);

		/// <summary>
		/// Default interface member: every implementer inherits this body, which calls
		/// enableAnalytics on the Java object with no arguments.
		/// </summary>
		[Register ("enableAnalytics", "()V", "")]
		public unsafe void EnableAnalytics () => _members.InstanceMethods.InvokeAbstractVoidMethod ("enableAnalytics.()V", this, null);

		[Register ("disableAnalytics", "()V", "")]
		public unsafe void DisableAnalytics () => _members.InstanceMethods.InvokeAbstractVoidMethod ("disableAnalytics.()V", this, null);

		[Register ("enablePiAnalytics", "()V", "")]
		public unsafe void EnablePiAnalytics () => _members.InstanceMethods.InvokeAbstractVoidMethod ("enablePiAnalytics.()V", this, null);

		[Register ("disablePiAnalytics", "()V", "")]
		public unsafe void DisablePiAnalytics () => _members.InstanceMethods.InvokeAbstractVoidMethod ("disablePiAnalytics.()V", this, null);

		/// <summary>
		/// Write-only: only the setter is bound, so the identifier cannot be read back through this
		/// property.
		/// </summary>
		public unsafe string PiIdentifier {
			[Register ("setPiIdentifier", "(Ljava/lang/String;)V", "")]
			set {
				// NewString makes a local reference, which the finally block deletes even if
				// setPiIdentifier throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("setPiIdentifier.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Four strings, in the order url, title, item, search, matching the four String parameters
		/// of the Java signature.
		/// </summary>
		[Register ("trackPageView", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void TrackPageView (string url, string title, string item, string search)
		{
			// All four local references exist before the try, so the finally block deletes every
			// one of them.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_title = JNIEnv.NewString (title);
			IntPtr native_item = JNIEnv.NewString (item);
			IntPtr native_search = JNIEnv.NewString (search);
			try {
				// Order must match the signature; since all four are Strings, a swap would pass
				// the wrong value without any error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_title);
				__args [2] = new JniArgumentValue (native_item);
				__args [3] = new JniArgumentValue (native_search);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("trackPageView.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_item);
				JNIEnv.DeleteLocalRef (native_search);
			}
		}
	}
}
