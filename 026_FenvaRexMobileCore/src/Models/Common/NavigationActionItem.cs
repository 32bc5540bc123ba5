/*
 * One navigation bar action with title, image, colour, accessibility id and command, visible and
 * enabled by default. Only IsEnabled raises property-change notification, so bound views follow it
 * when it changes; changes to the other properties are not announced.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Models.Common
{
    public class NavigationActionItem : MvxNotifyPropertyChanged
    {
        private bool _isEnabled = true;

        public string Title { get; set; }

        public string ImageName { get; set; }

        public string ImageColor { get; set; }

        public string AccessibilityId { get; set; }

        public IMvxCommand Command { get; set; }

        public bool IsVisible { get; set; } = true;

        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }
    }
}
