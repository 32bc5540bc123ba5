/*
 * Class attribute listing handler types for the marked class. Subclasses inherit it, and a null
 * list becomes empty.
 */
using System;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class HandledByAttribute : Attribute
    {
        public HandledByAttribute(params Type[] handlerTypes)
        {
            HandlerTypes = handlerTypes ?? Array.Empty<Type>();
        }

        public Type[] HandlerTypes { get; }
    }
}
