using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Notifications.SecureMessaging;

/// <summary>The user's secure messages entry shown at the top of the inbox (none while the secure messages service gives none).</summary>
public class SecureMessagesPO : POBase
{
}
