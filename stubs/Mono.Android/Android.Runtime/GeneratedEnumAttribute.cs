// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}
}
