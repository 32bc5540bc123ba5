using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class CurrencyExtensions
    {
        /// <summary>Whether there is no currency, or only an empty one (no id or no ISO code).</summary>
        public static bool IsNullOrEmpty(this ICurrency currency) =>
            currency == null || currency.Id == 0 || string.IsNullOrEmpty(currency.ISO);

        /// <summary>The currency's symbol before a dash where there is no price to show.</summary>
        public static string CurrencySymbolWithEmptyPrice(this ICurrency currency) => currency.Symbol + "-";
    }
}
