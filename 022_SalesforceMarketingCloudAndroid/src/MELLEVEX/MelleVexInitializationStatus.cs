#pragma warning disable 1591

namespace Salesforce.MarketingCloud.Android.MELLEVEX
{
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/mellevex/MelleVexInitializationStatus", DoNotGenerateAcw=true)]
	public sealed class MelleVexInitializationStatus : global::Java.Lang.Object, global::Salesforce.MarketingCloud.Android.MELLEVEX.IInitializationStatus
	{
		/// <summary>
		/// JNI handle of the Java class, taken from the peer type resolved by _members.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference; transfer sets who owns that reference
		/// afterwards.
		/// </summary>
		internal MelleVexInitializationStatus (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/salesforce/marketingcloud/mellevex/MelleVexInitializationStatus", typeof (MelleVexInitializationStatus));

		/// <summary>
		/// Failure is -1 and Success is 1. Status is a plain int, so compare it with these
		/// constants rather than test it as a boolean; no other values are named here.
		/// </summary>
		public static class InterfaceConsts {
			[global::Android.Runtime.Register ("FAILURE")]
			public const int Failure = -1;

			[global::Android.Runtime.Register ("SUCCESS")]
			public const int Success = 1;
		}

		public unsafe int Status {
			[global::Android.Runtime.Register ("getStatus", "()I", "")]
			get {
				// InvokeAbstractInt32Method makes a virtual JNI call, so the Java implementation
				// behind this object supplies the value. The int comes back directly, with no
				// reference to release.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getStatus.()I", this, null);
			}
		}
	}
}
