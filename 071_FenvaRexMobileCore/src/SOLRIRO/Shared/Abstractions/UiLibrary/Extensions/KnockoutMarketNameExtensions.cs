/*
 * Returns whichever of " UP " or " DOWN " (spaces included) a market name contains, checking UP
 * first, or null when the name is null or holds neither.
 */
namespace SOLRIRO.Shared.Abstractions.UiLibrary.Extensions
{
    public static class KnockoutMarketNameExtensions
    {
        private static readonly string[] DirectionNames = [" UP ", " DOWN "];

        public static string GetKnockoutDirectionName(this string marketName) =>
            marketName == null ? null : System.Array.Find(DirectionNames, marketName.Contains);
    }
}
