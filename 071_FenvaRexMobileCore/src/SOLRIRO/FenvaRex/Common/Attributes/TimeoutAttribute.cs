/*
 * Marks an interface or method with a timeout in milliseconds, and Timeout converts it, so 30000
 * becomes thirty seconds. RestClientFactory reads it from endpoint interfaces.
 */
using System;

namespace SOLRIRO.FenvaRex.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Method, Inherited = false)]
    public sealed class TimeoutAttribute : Attribute
    {
        public TimeoutAttribute(int milliseconds)
        {
            Milliseconds = milliseconds;
        }

        public int Milliseconds { get; }

        public TimeSpan Timeout => TimeSpan.FromMilliseconds(Milliseconds);
    }
}
