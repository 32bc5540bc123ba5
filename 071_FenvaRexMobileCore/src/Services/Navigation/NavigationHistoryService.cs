/*
 * Keeps only the latest navigation: each OnNavigated call replaces Current with a new item, and
 * Current stays null until the first call.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Navigation
{
    [SingleInstanceIoCRegistration]
    public class NavigationHistoryService : INavigationHistoryService
    {
        public NavigationHistoryItem Current { get; private set; }

        public void OnNavigated(Type viewModelType, Type itemType, InvocationOrigin? invocationOrigin) =>
            Current = new NavigationHistoryItem(viewModelType, itemType, invocationOrigin);
    }
}
