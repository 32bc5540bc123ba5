/*
 * Exposes a timer-style processing-cycle event and the adjustable interval between cycles.
 */
using System;
using System.Timers;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces
{
    public interface IUpdatesProcessor
    {
        event ElapsedEventHandler UpdatesProcessingCycle;
        TimeSpan UpdatesProcessingInterval { get; set; }
    }
}
