/*
 * Immutable record of one navigation: view model type, item type and optional invocation origin.
 */
using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Services.Navigation
{
    public record NavigationHistoryItem(Type ViewModelType, Type ItemType, InvocationOrigin? InvocationOrigin);
}
