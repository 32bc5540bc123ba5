// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	/// <summary>A typed java.util.Map handed across JNI: the stand-in's handle names the managed collection itself.</summary>
	public static class JavaDictionary<K, V>
	{
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> value) => JniHandles.Add(value);

		public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
		{
			var value = JniHandles.Get(handle) as IDictionary<K, V>;
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JniHandles.DeleteLocal(handle);
			return value;
		}
	}
}
