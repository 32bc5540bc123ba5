using System;
using System.Collections.Generic;
using SOLRIRO.Shared.Abstractions.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;

public interface IMarketInformationTabPO
{
    IDictionary<string, Action<string>> JavaScriptEventHandlers { get; }
}
