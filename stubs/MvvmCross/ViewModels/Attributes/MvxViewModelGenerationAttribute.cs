// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.ViewModels.Attributes;

/// <summary>Marks a view model or presentation object class (no generator runs here).</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class MvxViewModelGenerationAttribute : Attribute
{
}
