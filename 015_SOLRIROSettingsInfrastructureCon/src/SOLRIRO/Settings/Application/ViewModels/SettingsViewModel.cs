using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Notifications.Storage;

namespace SOLRIRO.Settings.Application.ViewModels
{
    /// <summary>The settings screen, as far as the code names it: the notification methods that alerts are sent by
    /// (the "ManageNotifications" choice of the price alerts tab), kept in the notifications storage.</summary>
    public class SettingsViewModel : ViewModelBase
    {
        private readonly NotificationsStorage _notificationsStorage;

        public SettingsViewModel(NotificationsStorage notificationsStorage)
        {
            _notificationsStorage = notificationsStorage;
        }

        public bool EmailNotificationsEnabled
        {
            get => _notificationsStorage.EmailNotificationsEnabled;
            set => _notificationsStorage.EmailNotificationsEnabled = value;
        }

        public bool PushNotificationsEnabled
        {
            get => _notificationsStorage.PushNotificationsEnabled;
            set => _notificationsStorage.PushNotificationsEnabled = value;
        }
    }
}
