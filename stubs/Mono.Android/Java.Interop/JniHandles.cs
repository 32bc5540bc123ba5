// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop
{
	/// <summary>The stand-in's table of JNI handles: each live handle names a managed value (a peer, a string, a list, a class name).</summary>
	internal static class JniHandles
	{
		static long _next = 0x1000;
		static readonly Dictionary<IntPtr, object> _live = new Dictionary<IntPtr, object>();

		public static IntPtr Add(object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = new IntPtr(Interlocked.Add(ref _next, 8));
			lock (_live)
				_live[handle] = value;
			return handle;
		}

		public static void Set(IntPtr handle, object value)
		{
			lock (_live)
				_live[handle] = value;
		}

		public static object Get(IntPtr handle)
		{
			lock (_live)
				return _live.TryGetValue(handle, out var value) ? value : null;
		}

		public static void Remove(IntPtr handle)
		{
			lock (_live)
				_live.Remove(handle);
		}

		/// <summary>Drops a local reference; the handles of peers stay until the peer is disposed.</summary>
		public static void DeleteLocal(IntPtr handle)
		{
			lock (_live)
				if (_live.TryGetValue(handle, out var value) && !(value is IJavaPeerable))
					_live.Remove(handle);
		}
	}
}
