/*
 * Exposes the assembly containing this type through a static field, filled once by the static
 * constructor before first use of the type.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SOLRIRO.ModularisationBucket
{
    public class ModularizationBucket
    {
        public static readonly Assembly Assembly;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModularizationBucket()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModularizationBucket()
        {
            Assembly = typeof(ModularizationBucket).Assembly;
        }
    }
}
