/*
 * Binds the Java activity that handles the taps, so C# can declare, start or subclass it. The two
 * constants name the intent extras that carry a launch intent and its token. The public
 * constructor either adopts a Java object that Android already created or creates a new one.
 */
using System;
using Android.Runtime;

namespace TeldaVo.Android
{
	[global::Android.Runtime.Register ("com/localytics/androidx/PushTrackingActivity", DoNotGenerateAcw=true)]
	public class PushTrackingActivity : global::Android.App.Activity
	{
		
		/// <summary>
		/// Both values are inlined at build time. The text must match the Java constants exactly,
		/// or extras written and read under these keys will not line up.
		/// </summary>
		[global::Android.Runtime.Register ("LAUNCH_INTENT")]
		public const string LaunchIntent = (string) "ll_launch_intent";
		
		[global::Android.Runtime.Register ("LAUNCH_INTENT_TOKEN")]
		public const string LaunchIntentToken = (string) "ll_launch_intent_token";

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an activity that already exists in Java.
		/// </summary>
		protected PushTrackingActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members which may be trimmed.", Justification = "The trimmer properly rewrote the code.")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PushTrackingActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Android creates the activity from Java, the peer is attached before this
			// constructor runs. In that case the constructor returns without creating another Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// No arguments are needed, so null is passed. GetType() makes a C# subclass create its
			// own Java counterpart instead of the base activity.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The wrapper keeps its own reference and releases the local one from creation before
			// FinishCreateInstance runs.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/localytics/androidx/PushTrackingActivity", typeof (PushTrackingActivity));
	}
}
