// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>The stand-in's Java side calling a listener back, as an SDK calls the Java peer it was handed: Java calls the
	/// listener interface's method by its Java name and reaches the native method that the runtime registers from that method's
	/// [Register] connector ("Get…Handler:Invoker type, assembly", the invoker type being the one the interface's [Register] names
	/// when the connector names none). Arguments go as JNI values: primitives as they are, peers, strings and collections as handles.</summary>
	public static class JavaCallbacks
	{
		/// <summary>Calls the Java method <paramref name="javaMethod"/> of <paramref name="listener"/> on <paramref name="target"/>; returns its answer (the peer for a handle).</summary>
		public static object Call(IJavaPeerable target, Type listener, string javaMethod, params object[] args)
		{
			var register = listener.GetMethods().Select(m => m.GetCustomAttribute<RegisterAttribute>()).Single(r => r?.Name == javaMethod);
			var connector = register.Connector.Split(':');
			var invokerName = connector.Length > 1 ? connector[1].Split(',')[0] : listener.GetCustomAttribute<RegisterAttribute>().Connector;
			var invoker = listener.Assembly.GetType(invokerName.Replace('/', '+'), true);
			var native = (Delegate)(invoker.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				?? throw new MissingMethodException(invoker.FullName, connector[0])).Invoke(null, null);
			var locals = args.Where(a => a != null && !(a is IJavaPeerable) && !a.GetType().IsPrimitive).Distinct().ToDictionary(a => a, JniHandles.Add);
			var values = args.Select(a => a switch { null => IntPtr.Zero, IJavaPeerable p => p.PeerReference.Handle, _ => locals.TryGetValue(a, out var local) ? local : a });
			var result = native.DynamicInvoke(new object[] { IntPtr.Zero, target.PeerReference.Handle }.Concat(values).ToArray());
			foreach (var handle in locals.Values)
				JniHandles.DeleteLocal(handle);
			return result is IntPtr h ? JniHandles.Get(h) : result;
		}
	}
}
