/*
 * Remembers the latest invocation origin set for each view model type in a thread-safe dictionary.
 * Set overwrites any earlier value for that type, and TryGet returns null for a type that was
 * never set.
 */
using System;
using System.Collections.Concurrent;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Navigation
{
    [SingleInstanceIoCRegistration]
    public class CollectionViewModelInvocationOriginContainer : ICollectionViewModelInvocationOriginContainer
    {
        private readonly ConcurrentDictionary<Type, InvocationOrigin> _origins = new();

        public void Set(Type viewModelType, InvocationOrigin invocationOrigin) => _origins[viewModelType] = invocationOrigin;

        public InvocationOrigin? TryGet(Type viewModelType) => _origins.TryGetValue(viewModelType, out var origin) ? origin : null;
    }
}
