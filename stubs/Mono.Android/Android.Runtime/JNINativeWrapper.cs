// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		/// <summary>Wraps a callback Java may call; the stand-in hands the delegate back as is, since no Java calls it.</summary>
		public static Delegate CreateDelegate(Delegate dlg) => dlg ?? throw new ArgumentNullException(nameof(dlg));
	}
}
