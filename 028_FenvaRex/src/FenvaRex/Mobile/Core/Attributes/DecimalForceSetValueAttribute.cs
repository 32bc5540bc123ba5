using System;

namespace FenvaRex.Mobile.Core.Attributes
{
    /// <summary>Marks a decimal property whose bound value is set again even when it equals the current one.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DecimalForceSetValueAttribute : Attribute
    {
    }
}
