// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.ViewModels;

/// <summary>A request that carries the loaded view model, as handed to the presenter.</summary>
public class MvxViewModelInstanceRequest : MvxViewModelRequest
{
    public MvxViewModelInstanceRequest(Type viewModelType) : base(viewModelType)
    {
    }

    public IMvxViewModel ViewModelInstance { get; set; }
}
