/*
 * Exception carrying only a message, with no extra data.
 */
using System;

namespace FenvaRex.Domain.Exceptions;

public class CiFxConversionRateNotFoundException : Exception
{
    public CiFxConversionRateNotFoundException(string message)
        : base(message)
    {
    }
}
