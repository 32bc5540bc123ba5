// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class RegisterFieldAttribute : Attribute
	{
		public RegisterFieldAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
