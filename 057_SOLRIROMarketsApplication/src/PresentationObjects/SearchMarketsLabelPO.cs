/*
 * Text presentation object whose translation id is supplied at construction and cannot change
 * afterwards.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Markets.Application.PresentationObjects
{
    public class SearchMarketsLabelPO : TextPOBase
    {
        public SearchMarketsLabelPO(string translationKey)
        {
            TranslationId = translationKey;
        }

        public override string TranslationId { get; }
    }
}
