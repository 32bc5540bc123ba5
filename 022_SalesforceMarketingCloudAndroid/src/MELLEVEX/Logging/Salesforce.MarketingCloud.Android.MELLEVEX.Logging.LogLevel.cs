/*
 * Exposes the Java LogLevel enum to managed code as a sealed wrapper type. Each static property
 * reads the matching Java static field, ValueOf passes a name to the Java valueOf method, and
 * Values copies the Java array of constants. Every call resolves its field or method through the
 * shared _members table, which is bound to the Java class name and this managed type. Instances
 * are never built directly by callers: the runtime wraps existing Java handles through the
 * internal constructor.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.MELLEVEX.Logging
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogLevel", DoNotGenerateAcw=true)]
	public sealed class LogLevel : global::Java.Lang.Enum {


		[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel ValueOf (string? value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;";
			// NewString makes a Java string local reference from the managed value, and the
			// finally block deletes it whether the call returns or throws, so that reference never
			// leaks.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// One stack slot holds the string handle; __id joins the method name with its JNI
				// signature, and both must match the Java method or the lookup fails.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives ownership of the returned local reference to the wrapper,
				// so it isn't deleted here.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[Register ("DEBUG")]
		public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel Debug {
			get {
				// The field key is the name plus its type signature. Each get reads the Java field
				// again and wraps the result; nothing is cached on the managed side.
				global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel __ret = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel> (_members.StaticFields.GetObjectValue ("DEBUG.Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		[Register ("ERROR")]
		public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel Error {
			get {
				// Same pattern as Debug: read the ERROR field, then wrap it and take ownership of
				// its local reference.
				global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel __ret = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		[Register ("NONE")]
		public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel None {
			get {
				global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel __ret = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel> (_members.StaticFields.GetObjectValue ("NONE.Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		[Register ("WARN")]
		public static global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel Warn {
			get {
				// Same pattern again, keyed by the WARN field name and signature.
				global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel __ret = global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel> (_members.StaticFields.GetObjectValue ("WARN.Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		[Register ("values", "()[Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel[] Values ()
		{
			const string __id = "values.()[Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;";
			// values takes no arguments, so no argument buffer is passed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies each element of the Java array into a new managed LogLevel array, in
			// the order of the Java array, and takes ownership of the array reference.
			return (global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Salesforce.MarketingCloud.Android.MELLEVEX.Logging.LogLevel));
		}
		/// <summary>
		/// Gives other code in this assembly the handle of the Java class, read from _members.
		/// </summary>
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// A single table for the whole type, so every static member shares one class lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/components/logging/LogLevel", typeof (LogLevel));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Automatically suppressed CA1822")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	 	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class the same table that the static members use.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Automatically suppressed CA1822")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and which
			// managed type this binding stands for. Both come from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:Mark members as static", Justification = "Automatically suppressed CA1822")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObject calls this to wrap an existing Java reference; transfer says whether the
		/// wrapper takes over that reference.
		/// </summary>
		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
