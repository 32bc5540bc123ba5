/*
 * Class attribute naming the exception types a handler covers, together with its priority. The
 * shorter constructor uses priority 100, and a null type array becomes empty. Subclasses do not
 * inherit the attribute.
 */
using System;

namespace FenvaRex.Mobile.Core.ExceptionHandlers.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ExceptionHandlerForAttribute : Attribute
    {
        public const int DefaultPriority = 100;

        public ExceptionHandlerForAttribute(params Type[] handledTypes) : this(DefaultPriority, handledTypes)
        {
        }

        public ExceptionHandlerForAttribute(int priority, params Type[] handledTypes)
        {
            Priority = priority;
            HandledTypes = handledTypes ?? Array.Empty<Type>();
        }

        public int Priority { get; }

        public Type[] HandledTypes { get; }
    }
}
