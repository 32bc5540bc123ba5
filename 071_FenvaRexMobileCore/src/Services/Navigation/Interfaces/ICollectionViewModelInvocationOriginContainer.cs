/*
 * Contract for storing and looking up an invocation origin per view model type, with null when
 * none is stored.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Services.Navigation.Interfaces
{
    public interface ICollectionViewModelInvocationOriginContainer
    {
        void Set(Type viewModelType, InvocationOrigin invocationOrigin);

        InvocationOrigin? TryGet(Type viewModelType);
    }
}
