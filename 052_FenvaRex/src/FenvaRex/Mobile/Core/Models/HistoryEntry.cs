/*
 * Records one navigation history step as immutable values: the view model type, plus an optional
 * inner view model type and an optional invocation origin, both defaulting to null.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Models;

public class HistoryEntry
{
    public HistoryEntry(Type viewModelType, Type innerViewModelType = null, InvocationOrigin? invocationOrigin = null)
    {
        ViewModelType = viewModelType;
        InnerViewModelType = innerViewModelType;
        InvocationOrigin = invocationOrigin;
    }

    public Type ViewModelType { get; }

    public Type InnerViewModelType { get; }

    public InvocationOrigin? InvocationOrigin { get; }
}
