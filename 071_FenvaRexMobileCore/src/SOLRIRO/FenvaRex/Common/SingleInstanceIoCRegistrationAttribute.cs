/*
 * Marks a class for single-instance IoC registration. WithInheritedInterfaces defaults to true,
 * and the attribute does not pass to subclasses.
 */
using System;

namespace SOLRIRO.FenvaRex.Common
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class SingleInstanceIoCRegistrationAttribute : Attribute
    {
        public SingleInstanceIoCRegistrationAttribute(bool withInheritedInterfaces = true)
        {
            WithInheritedInterfaces = withInheritedInterfaces;
        }

        public bool WithInheritedInterfaces { get; }
    }
}
