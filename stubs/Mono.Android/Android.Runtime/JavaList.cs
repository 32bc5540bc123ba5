// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	/// <summary>A java.util.List handed across JNI: the stand-in's handle names the managed collection itself.</summary>
	public static class JavaList
	{
		public static IntPtr ToLocalJniHandle(System.Collections.IList value) => JniHandles.Add(value);
	}
}
