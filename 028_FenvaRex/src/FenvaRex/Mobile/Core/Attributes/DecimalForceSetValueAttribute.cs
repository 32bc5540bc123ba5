/*
 * Marker attribute for properties; it carries no data, so only its presence matters.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class DecimalForceSetValueAttribute : Attribute
    {
    }
}
