using System;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;

/// <summary>Names, on an action or command builder, exception handlers that handle its exceptions.</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = true)]
public class HandledByAttribute : Attribute
{
    public HandledByAttribute(params Type[] handlerTypes)
    {
        HandlerTypes = handlerTypes ?? Array.Empty<Type>();
    }

    public Type[] HandlerTypes { get; }
}
