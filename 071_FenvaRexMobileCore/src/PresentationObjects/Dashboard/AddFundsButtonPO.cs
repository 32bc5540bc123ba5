/*
 * Presentation object that adds no members and takes all its behaviour from POBase.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Dashboard
{
    public class AddFundsButtonPO : POBase
    {
    }
}
