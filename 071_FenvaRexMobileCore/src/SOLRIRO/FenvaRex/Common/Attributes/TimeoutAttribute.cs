using System;

namespace SOLRIRO.FenvaRex.Common.Attributes;

/// <summary>
/// Request timeout of a REST endpoint (on the interface) or of one of its calls (on the method), in milliseconds.
/// The REST client factory applies it to every request the endpoint sends.
/// </summary>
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
