using System;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;

namespace FenvaRex.Mobile.Core.Services.Navigation
{
    /// <summary>One screen shown: the view model, the item (tab) it showed and where it was opened from.</summary>
    public record NavigationHistoryItem(Type ViewModelType, Type ItemType, InvocationOrigin? InvocationOrigin);
}
