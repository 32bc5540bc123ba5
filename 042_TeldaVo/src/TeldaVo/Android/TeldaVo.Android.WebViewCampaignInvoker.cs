/*
 * Supplies a concrete WebViewCampaign for Java objects that have no managed subclass of their own.
 * It fills in the abstract members by calling the Java methods through its own _members table.
 * ConversionEventName, GetExtraCampaignEventAttributes and DescribeContents all dispatch
 * virtually, so the Java object's implementation produces each result.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace TeldaVo.Android {
	[global::Android.Runtime.RegisterAttribute ("com/telladex/androidx/WebViewCampaign", DoNotGenerateAcw=true)]
	internal class WebViewCampaignInvoker : WebViewCampaign {

		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding whether the new peer takes
		/// ownership of it.
		/// </summary>
		public WebViewCampaignInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telladex/androidx/WebViewCampaign", typeof (WebViewCampaignInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe string ConversionEventName {
			[global::Android.Runtime.Register ("getConversionEventName", "()Ljava/lang/String;", "GetGetConversionEventNameHandler")]
			get {
				const string __id = "getConversionEventName.()Ljava/lang/String;";
				try {
					// The Java string result is converted to a managed string, and the local
					// reference is released by the TransferLocalRef conversion.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("getExtraCampaignEventAttributes", "(Ljava/lang/String;)Ljava/util/Map;", "GetGetExtraCampaignEventAttributes_Ljava_lang_String_Handler")]
		protected override unsafe global::System.Collections.Generic.IDictionary<string, string> GetExtraCampaignEventAttributes (string p0)
		{
			const string __id = "getExtraCampaignEventAttributes.(Ljava/lang/String;)Ljava/util/Map;";
			// p0 is turned into a Java string local reference before the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases that string reference after the call, whether the call returns or
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// Returns the Java object's describeContents result unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

	}
}
#pragma warning restore 1591
