/*
 * Bindable, disposable presentation object that shows a market's working hours text and formatted
 * opening text.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public interface IMarketWorkingHoursPO : IPOBase, IBindableBase, ITextSourceHolder, IDisposable
{
    string WorkingHours { get; }

    FormattedText OpeningIn { get; }

    /// <summary>
    /// Takes the list of trading day times that the displayed text is built from.
    /// </summary>
    void Initialize(IList<ITradingDayTimes> tradingDayTimes);
}
