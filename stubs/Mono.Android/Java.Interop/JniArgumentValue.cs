// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
	/// <summary>One argument of a Java call, laid out like a JNI jvalue.</summary>
	[StructLayout(LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset(0)] readonly bool z;
		[FieldOffset(0)] readonly int i;
		[FieldOffset(0)] readonly long j;
		[FieldOffset(0)] readonly double d;
		[FieldOffset(0)] readonly IntPtr l;

		public JniArgumentValue(bool value) : this() { z = value; }
		public JniArgumentValue(int value) : this() { i = value; }
		public JniArgumentValue(long value) : this() { j = value; }
		public JniArgumentValue(double value) : this() { d = value; }
		public JniArgumentValue(IntPtr value) : this() { l = value; }
		public JniArgumentValue(IJavaPeerable value) : this() { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
	}
}
