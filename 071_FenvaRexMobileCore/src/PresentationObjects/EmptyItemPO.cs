/*
 * Empty-item presentation object with no members, inheriting all behaviour from POBase.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects
{
    public class EmptyItemPO : POBase
    {
    }
}
