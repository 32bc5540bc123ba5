// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Collections.Generic;

namespace MvvmCross.ViewModels;

public class MvxViewModelRequest
{
    public MvxViewModelRequest(Type viewModelType)
    {
        ViewModelType = viewModelType ?? throw new ArgumentNullException(nameof(viewModelType));
    }

    public Type ViewModelType { get; }

    /// <summary>Values for the presenter (the presentation bundle of a navigation).</summary>
    public IDictionary<string, string> PresentationValues { get; set; }
}
