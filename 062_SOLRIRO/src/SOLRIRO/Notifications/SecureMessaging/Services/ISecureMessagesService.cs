/*
 * Declares cancellable secure-message operations: showing a popup if possible, checking for unread
 * messages, opening their web view and loading a SecureMessagesPO.
 */
using SOLRIRO.Notifications.SecureMessaging;

namespace SOLRIRO.Notifications.SecureMessaging.Services;

public interface ISecureMessagesService
{
    Task TryShowSecureMessagePopup(CancellationToken cancellationToken);

    Task<bool> HasUnreadSecureMessages(CancellationToken cancellationToken);

    Task NavigateToSecureMessagesWebView(CancellationToken cancellationToken);

    Task<SecureMessagesPO> GetSecureMessagesPO(CancellationToken cancellationToken);
}
