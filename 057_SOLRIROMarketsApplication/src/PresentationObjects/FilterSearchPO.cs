/*
 * Text presentation object whose translation id is always "Filter".
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class FilterSearchPO : TextPOBase
    {
        public override string TranslationId { get; } = "Filter";
    }
}
