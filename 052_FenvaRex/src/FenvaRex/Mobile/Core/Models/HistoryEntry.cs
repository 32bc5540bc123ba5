using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Models;

/// <summary>A visited screen as route steps compare it: its view model type, inner view model type and invocation origin.</summary>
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
