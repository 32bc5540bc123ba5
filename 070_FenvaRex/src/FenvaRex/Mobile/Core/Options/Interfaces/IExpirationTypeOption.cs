/*
 * Expiry option contract: a label for each expiry type, a footer note, and an optional latest
 * selectable date.
 */
using System;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Options.Interfaces
{
    public interface IExpirationTypeOption<TExpiryType> : IDisposable
    {
        Dictionary<TExpiryType, string> Segments { get; }

        string FooterNote { get; }

        DateTime? MaximumDate { get; }
    }
}
