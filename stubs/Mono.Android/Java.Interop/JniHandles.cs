// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop
{
	/// <summary>The stand-in's table of JNI handles: each live handle names a managed value (a peer, a string, a list, a class name,
	/// or a <see cref="JavaObject"/> that Java handed back and no peer wraps yet).</summary>
	internal static class JniHandles
	{
		/// <summary>A Java object of the named class, made by the Java side; the first peer that takes its handle replaces it.</summary>
		internal sealed record JavaObject(string ClassName);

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

		/// <summary>The answer of a Java call "name.(args)return": a new object of its declared class for an object return
		/// (a string is empty, as a new java.lang.String is), no object for anything else.</summary>
		public static IntPtr NewObject(string member)
		{
			var type = member.Substring(member.LastIndexOf(')') + 1);
			if (!member.Contains(')') || !type.StartsWith("L"))
				return IntPtr.Zero;
			type = type.Substring(1, type.Length - 2);
			return Add(type == "java/lang/String" ? "" : new JavaObject(type));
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
