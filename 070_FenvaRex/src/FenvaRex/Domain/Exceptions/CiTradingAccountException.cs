/*
 * Exception type built from a message alone, with no extra fields.
 */
using System;

namespace FenvaRex.Domain.Exceptions
{
    public class CiTradingAccountException : Exception
    {
        public CiTradingAccountException(string message)
            : base(message)
        {
        }
    }
}
