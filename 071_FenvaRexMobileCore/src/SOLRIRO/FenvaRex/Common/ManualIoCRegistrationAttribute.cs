/*
 * Marker attribute for classes. It carries no data and does not pass to subclasses.
 */
using System;

namespace SOLRIRO.FenvaRex.Common
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ManualIoCRegistrationAttribute : Attribute
    {
    }
}
