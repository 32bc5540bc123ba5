/*
 * Adds a superscript-formatted text form to a formatted decimal.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IPriceFormattedDecimal : IFormattedDecimal
    {
        string FormattedSuperscriptValue { get; }
    }
}
