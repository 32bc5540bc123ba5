using System;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>Host-facing: closes pages on the platform's navigation stack.</summary>
    public interface IBackNavigationService
    {
        /// <summary>Closes the open page of the given view model type.</summary>
        void Close(Type viewModelType);

        /// <summary>Closes every page above the root.</summary>
        void CloseAll();
    }
}
