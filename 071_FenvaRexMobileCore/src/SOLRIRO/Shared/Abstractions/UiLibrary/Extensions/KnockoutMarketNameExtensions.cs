namespace SOLRIRO.Shared.Abstractions.UiLibrary.Extensions
{
    public static class KnockoutMarketNameExtensions
    {
        private static readonly string[] DirectionNames = [" UP ", " DOWN "];

        /// <summary>
        /// The direction word in a knockout market's name, with its spaces (" UP " or " DOWN "), or null when the name has none.
        /// </summary>
        public static string GetKnockoutDirectionName(this string marketName) =>
            marketName == null ? null : System.Array.Find(DirectionNames, marketName.Contains);
    }
}
