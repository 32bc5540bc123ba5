/*
 * Presentation object derived from POBase with no members of its own.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Notifications.SecureMessaging
{
    public class SecureMessagesPO : POBase
    {
    }
}
