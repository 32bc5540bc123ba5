/*
 * Exception type that carries only a message.
 */
using System;

namespace FenvaRex.Domain.Exceptions
{
    public class CiUserNotSetException : Exception
    {
        public CiUserNotSetException(string message)
            : base(message)
        {
        }
    }
}
