/*
 * Null/empty checks for currencies and a placeholder price text.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class CurrencyExtensions
    {
        /// <summary>
        /// A missing currency, an Id of 0 and a missing ISO code all count as empty.
        /// </summary>
        public static bool IsNullOrEmpty(this ICurrency currency) =>
            currency == null || currency.Id == 0 || string.IsNullOrEmpty(currency.ISO);

        /// <summary>
        /// Produces the symbol followed by a dash.
        /// </summary>
        public static string CurrencySymbolWithEmptyPrice(this ICurrency currency) => currency.Symbol + "-";
    }
}
