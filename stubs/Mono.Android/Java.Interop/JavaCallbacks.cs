// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>The stand-in's Java side calling a listener back, as an SDK calls the Java peer it was handed: Java reaches the
	/// native method that the runtime registers from the binding's connector (a static "Get…Handler" of the invoker type that
	/// the listener interface's [Register] names). Arguments go as JNI values: strings and peers as handles.</summary>
	public static class JavaCallbacks
	{
		/// <summary>Calls the native method of <paramref name="connector"/> on <paramref name="target"/>; returns its answer (the peer for a handle).</summary>
		public static object Call(IJavaPeerable target, Type listener, string connector, params object[] args)
		{
			var invoker = listener.Assembly.GetType(listener.GetCustomAttribute<RegisterAttribute>().Connector, true);
			var native = (Delegate)invoker.GetMethod(connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
			var strings = args.OfType<string>().Distinct().ToDictionary(s => s, JNIEnv.NewString);
			var values = args.Select(a => a switch { null => IntPtr.Zero, string s => strings[s], IJavaPeerable p => p.PeerReference.Handle, _ => a });
			var result = native.DynamicInvoke(new object[] { IntPtr.Zero, target.PeerReference.Handle }.Concat(values).ToArray());
			foreach (var handle in strings.Values)
				JNIEnv.DeleteLocalRef(handle);
			return result is IntPtr h ? JniHandles.Get(h) : result;
		}
	}
}
