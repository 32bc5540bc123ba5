/*
 * Shared periodic tick source: one auto-resetting System.Timers.Timer starts firing every 250 ms
 * as soon as it is constructed, and UpdatesProcessingCycle attaches subscribers directly to its
 * Elapsed event. Processor is a static instance shared by callers, and Elapsed handlers run on
 * thread-pool threads.
 */
using System;
using System.Timers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

public class UpdatesProcessor : IUpdatesProcessor
{
    public static readonly IUpdatesProcessor Processor = new UpdatesProcessor();
    public const int DefaultUpdatesProcessingIntervalInMilliseconds = 250;
        
    public UpdatesProcessor()
    {
        _updateProcessingTimer = new System.Timers.Timer
        {
            AutoReset = true,
            Interval = DefaultUpdatesProcessingIntervalInMilliseconds
        };
                                 
        _updateProcessingTimer.Start();
    }

    public event ElapsedEventHandler UpdatesProcessingCycle
    {
        add => _updateProcessingTimer.Elapsed += value;

        remove => _updateProcessingTimer.Elapsed -= value;
    }

    public TimeSpan UpdatesProcessingInterval
    {
        get => TimeSpan.FromMilliseconds(_updateProcessingTimer.Interval);

        set
        {
            // Stopping and restarting around the change begins a fresh count at the new interval;
            // a zero or negative TimeSpan makes the Interval setter throw ArgumentException.
            _updateProcessingTimer.Stop();
            _updateProcessingTimer.Interval = value.TotalMilliseconds;
            _updateProcessingTimer.Start();
        }
    }

    private readonly System.Timers.Timer _updateProcessingTimer;
}
