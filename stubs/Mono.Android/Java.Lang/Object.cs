// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>The managed peer of a Java object; its handle ties it to the Java half in the stand-in's handle table.</summary>
	[Register("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
		IntPtr _handle;

		/// <summary>A managed subclass gets its Java half created here.</summary>
		public unsafe Object()
		{
			var reference = JniPeerMembers.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
			JniPeerMembers.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle(handle, transfer);
		}

		public IntPtr Handle => _handle;
		public JniObjectReference PeerReference => new JniObjectReference(_handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => typeof(Object);

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			_handle = value;
			if (value != IntPtr.Zero)
				JniHandles.Set(value, this);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (_handle != IntPtr.Zero)
				JniHandles.Remove(_handle);
			_handle = IntPtr.Zero;
		}

		/// <summary>The peer of a Java object handle (null for a Java null). An object that Java handed back gets its peer here,
		/// as the runtime makes it: the asked type, or for an interface or abstract class its invoker (the type named as it with "Invoker").</summary>
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			var value = JniHandles.Get(handle);
			if (value is JniHandles.JavaObject)
			{
				var type = typeof(T).IsInterface || typeof(T).IsAbstract ? typeof(T).Assembly.GetType(typeof(T).FullName + "Invoker", true) : typeof(T);
				value = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
			}
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal(handle);
			return value as T;
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);
	}
}
