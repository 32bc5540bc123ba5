/*
 * Contract for closing view models of one type, or all of them.
 */
using System;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IBackNavigationService
    {
        void Close(Type viewModelType);

        void CloseAll();
    }
}
