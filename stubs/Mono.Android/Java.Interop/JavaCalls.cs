// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Java.Interop
{
	/// <summary>Every call the bindings make into Java goes through here; there is no Java VM behind the stand-in, so calls return nothing.</summary>
	public static class JavaCalls
	{
		/// <summary>Told of each Java call as "class.member" (e.g. to print what the bindings ask of Java).</summary>
		public static Action<string> Observer { get; set; }

		internal static void Note(string type, string member) => Observer?.Invoke(type + "." + member);
	}
}
