/*
 * Wraps an exception of a given type as the inner exception of a CiException, reuses its message,
 * and exposes it with its own type through Exception. The constructor is private, so instances
 * come only from the three factory methods, which build the inner exception by reflection.
 */
using System;

namespace SOLRIRO.FenvaRex.Common.Exceptions
{
    public class CiException<TException> : CiException
        where TException : Exception
    {
        private CiException(TException exception) : base(exception.Message, exception)
        {
        }

        public TException Exception => (TException)InnerException;

        /// <summary>
        /// TException needs a public parameterless constructor; otherwise Activator throws.
        /// </summary>
        public static CiException<TException> Create() => new((TException)Activator.CreateInstance(typeof(TException)));

        /// <summary>
        /// TException needs a public constructor that takes a single string, which here receives
        /// the message.
        /// </summary>
        public static CiException<TException> WithMessage(string message) =>
            new((TException)Activator.CreateInstance(typeof(TException), message));

        public static CiException<TException> WithParameterName(string parameterName)
        {
            // ArgumentException's single-string constructor takes a message, so it is built with a
            // null message and the name set explicitly. For the null and out-of-range types, the
            // single string is already the parameter name. Any other type gets the name passed to
            // its one-string constructor.
            Exception exception = typeof(TException) switch
            {
                var type when type == typeof(ArgumentNullException) => new ArgumentNullException(parameterName),
                var type when type == typeof(ArgumentOutOfRangeException) => new ArgumentOutOfRangeException(parameterName),
                var type when type == typeof(ArgumentException) => new ArgumentException(null, parameterName),
                _ => (Exception)Activator.CreateInstance(typeof(TException), parameterName)
            };

            return new((TException)exception);
        }
    }
}
