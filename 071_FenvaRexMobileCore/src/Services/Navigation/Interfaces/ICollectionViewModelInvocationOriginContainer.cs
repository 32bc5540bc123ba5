using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Services.Navigation.Interfaces
{
    /// <summary>The invocation origin a collection (tabbed) view model was last opened with, by its type.</summary>
    public interface ICollectionViewModelInvocationOriginContainer
    {
        void Set(Type viewModelType, InvocationOrigin invocationOrigin);

        InvocationOrigin? TryGet(Type viewModelType);
    }
}
