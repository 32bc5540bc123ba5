// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	/// <summary>A typed java.util.List handed across JNI: the stand-in's handle names the managed collection itself.</summary>
	public static class JavaList<T>
	{
		public static IntPtr ToLocalJniHandle(IList<T> value) => JniHandles.Add(value);

		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			var value = JniHandles.Get(handle) as IList<T>;
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal(handle);
			return value;
		}
	}
}
