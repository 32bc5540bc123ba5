/*
 * Creates culture-formatted decimal values, with a price variant that separates trailing digits
 * for superscript display.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Factories
{
    public interface IFormattedDecimalFactory
    {
        IFormattedDecimal Create(decimal? value, int? decimalPlaces, bool canTruncateTrailingZeroes = true);
        IFormattedDecimal CreatePrice(decimal? value, int? decimalPlaces, int? fractionalPipSuperscriptIndex);
    }
}
