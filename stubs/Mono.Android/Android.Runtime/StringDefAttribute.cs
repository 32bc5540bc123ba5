// Stands in for Mono.Android (not the real one; written from its callers in parts 022, 042, 043, 044).
using System;

namespace Android.Runtime
{
	/// <summary>Marks a string parameter whose values are the named Java constants.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue)]
	public sealed class StringDefAttribute : Attribute
	{
		public string Type { get; set; }
		public string[] Fields { get; set; }
	}
}
