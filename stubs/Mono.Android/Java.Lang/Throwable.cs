// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>A Java exception: a managed exception that is also the peer of a Java object.</summary>
	[Register("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
		IntPtr _handle;

		protected unsafe Throwable()
		{
			_handle = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null).Handle;
			JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		public Throwable(IntPtr handle, JniHandleOwnership transfer)
		{
			_handle = handle;
			if (handle != IntPtr.Zero)
				JniHandles.Set(handle, this);
		}

		public IntPtr Handle => _handle;
		public JniObjectReference PeerReference => new JniObjectReference(_handle);
		public virtual JniPeerMembers JniPeerMembers => _members;

		public void Dispose()
		{
			if (_handle != IntPtr.Zero)
				JniHandles.Remove(_handle);
			_handle = IntPtr.Zero;
		}
	}
}
