/*
 * Presentation object with no members of its own beyond POBase.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class MarketsHeaderPO : POBase
    {
    }
}
