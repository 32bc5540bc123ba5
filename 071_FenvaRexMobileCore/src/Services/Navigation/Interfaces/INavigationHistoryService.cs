using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Services.Navigation.Interfaces
{
    /// <summary>The screens the user was shown, the last one first.</summary>
    public interface INavigationHistoryService
    {
        NavigationHistoryItem Current { get; }

        void OnNavigated(Type viewModelType, Type itemType, InvocationOrigin? invocationOrigin);
    }
}
