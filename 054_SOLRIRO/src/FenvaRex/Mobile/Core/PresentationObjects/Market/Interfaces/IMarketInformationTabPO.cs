/*
 * Holds handlers, keyed by string, for events raised by JavaScript in a web view.
 */
using System;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;

public interface IMarketInformationTabPO
{
    IDictionary<string, Action<string>> JavaScriptEventHandlers { get; }
}
