/*
 * Persists the email and push notification switches in IStorage, keyed by each property's own
 * name, and reads false until a value is stored. Renaming either property changes its key, so
 * values saved under the old name would no longer be read.
 */
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Shared.Abstractions.Storage;

namespace SOLRIRO.Notifications.Storage
{
    [SingleInstanceIoCRegistration]
    public class NotificationsStorage
    {
        private readonly IStorage _storage;

        public NotificationsStorage(IStorage storage)
        {
            _storage = storage;
        }

        public bool EmailNotificationsEnabled
        {
            get => _storage.GetValueOrDefault(nameof(EmailNotificationsEnabled), false);
            set => _storage.Set(nameof(EmailNotificationsEnabled), value);
        }

        public bool PushNotificationsEnabled
        {
            get => _storage.GetValueOrDefault(nameof(PushNotificationsEnabled), false);
            set => _storage.Set(nameof(PushNotificationsEnabled), value);
        }
    }
}
