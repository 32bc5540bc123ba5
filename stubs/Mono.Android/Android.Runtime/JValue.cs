// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Android.Runtime
{
	/// <summary>One argument of a JNIEnv call, laid out like a JNI jvalue.</summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset(0)] readonly bool z;
		[FieldOffset(0)] readonly int i;
		[FieldOffset(0)] readonly IntPtr l;

		public JValue(bool value) : this() { z = value; }
		public JValue(int value) : this() { i = value; }
		public JValue(IntPtr value) : this() { l = value; }
		public JValue(IJavaObject value) : this() { l = value == null ? IntPtr.Zero : value.Handle; }
	}
}
