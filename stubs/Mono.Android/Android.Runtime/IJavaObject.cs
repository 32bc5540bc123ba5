// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}
