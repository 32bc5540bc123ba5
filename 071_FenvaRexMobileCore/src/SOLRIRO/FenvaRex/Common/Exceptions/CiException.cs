/*
 * Exception type for this library, with constructors for a message alone or for a message with a
 * wrapped cause.
 */
using System;

namespace SOLRIRO.FenvaRex.Common.Exceptions
{
    public class CiException : Exception
    {
        public CiException(string message) : base(message)
        {
        }

        public CiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
