using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Services.Navigation.Interfaces
{
    /// <summary>
    /// Contract exposing the latest navigation as an item and recording a new one.
    /// </summary>
    public interface INavigationHistoryService
    {
        NavigationHistoryItem Current { get; }

        void OnNavigated(Type viewModelType, Type itemType, InvocationOrigin? invocationOrigin);
    }
}
