// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.App
{
	/// <summary>The running application; its Context is the process-wide application context.</summary>
	[Register("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : global::Android.Content.Context
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("android/app/Application", typeof(Application));

		public unsafe Application() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		public override JniPeerMembers JniPeerMembers => _members;

		public static global::Android.Content.Context Context { get; } = new Application();
	}
}
