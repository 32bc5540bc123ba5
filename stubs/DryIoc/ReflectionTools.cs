// Stands in for DryIoc (not the real library; own code written from its callers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DryIoc
{
    public static class ReflectionTools
    {
        private static readonly Type[] GeneralPurposeTypes =
        {
            typeof(object), typeof(string), typeof(ValueType), typeof(Enum), typeof(IDisposable), typeof(IAsyncDisposable),
            typeof(ICloneable), typeof(IComparable), typeof(IComparable<>), typeof(IEquatable<>), typeof(IFormattable),
            typeof(IConvertible), typeof(IEnumerable)
        };

        public static bool IsAssignableTo<T>(this Type type) => type != null && typeof(T).IsAssignableFrom(type);

        /// <summary>The implementation type itself, its base classes and its interfaces, less non-public and general-purpose types.</summary>
        internal static IEnumerable<Type> GetImplementedServiceTypes(this Type implementationType)
        {
            var types = new List<Type>();
            for (var t = implementationType; t != null; t = t.BaseType)
                types.Add(t);
            types.AddRange(implementationType.GetInterfaces());
            // Non-public types are always dropped here, while DryIoc's own
            // GetImplementedServiceTypes takes a flag, nonPublicServiceTypes, that can keep them.
            return types.Where(t => IsPublicOrNestedPublic(t) && !t.IsPrimitive && !t.IsDefined(typeof(CompilerGeneratedAttribute), false)
                && !GeneralPurposeTypes.Contains(t.IsGenericType ? t.GetGenericTypeDefinition() : t));
        }

        private static bool IsPublicOrNestedPublic(Type type) =>
            type.IsPublic || type.IsNestedPublic && IsPublicOrNestedPublic(type.DeclaringType);
    }
}
