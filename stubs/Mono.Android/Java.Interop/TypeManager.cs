// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	/// <summary>Maps Java class names to managed binding types, per Java package.</summary>
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> _packages = new Dictionary<string, Converter<string, Type>>();

		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
		{
			lock (_packages)
				for (int i = 0; i < packages.Length; i++)
					_packages[packages[i]] = lookups[i];
		}

		/// <summary>The managed type name for a Java class, from entries of the form "java/Name:Managed.Name".</summary>
		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			foreach (var mapping in mappings)
				if (mapping.Length > javaType.Length && mapping[javaType.Length] == ':' && mapping.StartsWith(javaType, StringComparison.Ordinal))
					return mapping.Substring(javaType.Length + 1);
			return null;
		}
	}
}
