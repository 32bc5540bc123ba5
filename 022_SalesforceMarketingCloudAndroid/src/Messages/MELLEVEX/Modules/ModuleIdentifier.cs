/*
 * Wraps a Java enum so .NET code can read its constants and call its static valueOf and values
 * methods. All JNI access goes through the shared _members table. That table supplies the class
 * handle used by class_ref and ThresholdClass, and every static field and method lookup. The
 * constructor is internal and only adopts a Java handle given to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules
{
	/// <summary>
	/// Identifies the type of the SDK module.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier", DoNotGenerateAcw = true)]
	public sealed class ModuleIdentifier : global::Java.Lang.Enum {


		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ModuleIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once for the type; every member below resolves its fields and methods through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier", typeof (ModuleIdentifier));

		[global::Android.Runtime.Register ("CDP")]
		public static global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier? Cdp {
			get {
				// Reads the Java static field on every access. The field key joins the name and
				// its type descriptor with a dot, and TransferLocalRef hands the returned local
				// reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier>(_members.StaticFields.GetObjectValue ("CDP.Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PUSH")]
		public static global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier? Push {
			get {
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier>(_members.StaticFields.GetObjectValue ("PUSH.Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier? ValueOf (string? value)
		{
			// The Java string is a local reference this method owns, so the finally block deletes
			// it even when valueOf throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Java's enum valueOf is exact and case-sensitive: "PUSH" yields Push, while
				// "push" or any name that matches no constant makes the Java side throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", __args);
				return global::Java.Lang.Object.GetObject<global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[Register ("values", "()[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", "")]
		public static unsafe global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier?[]? Values ()
		{
			// Passes null because values takes no arguments; the Java method returns a fresh array
			// on each call.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/salesforce/marketingcloud/mellevex/modules/ModuleIdentifier;", null);
			// GetArray builds a managed array of ModuleIdentifier wrappers and, with
			// TransferLocalRef, releases the local reference to the Java array.
			return (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Salesforce.MarketingCloud.Android.Messages.MELLEVEX.Modules.ModuleIdentifier));
		}

	}
}
