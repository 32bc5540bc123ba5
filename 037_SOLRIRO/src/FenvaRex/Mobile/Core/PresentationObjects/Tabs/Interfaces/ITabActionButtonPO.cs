/*
 * Tab button presentation contract exposing an icon path and a click command.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Tabs.Interfaces
{
    public interface ITabActionButtonPO : ISimplePOBase
    {
        string IconPath { get; }
        IMvxCommand ClickedCommand { get; }
    }
}
