/*
 * Turns numeric text into a MktState, and falls back to Unknown for anything that is not an
 * integer naming a defined member.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Enums.Extensions
{
    using System;

    public static class MktStatusExtensions
    {
        /// <summary>
        /// Converts a string value to a MktState.
        /// </summary>
        public static MktState ToMktStateType(this string value)
        {
            // Enum.IsDefined keeps arbitrary integers out: a parsed value with no matching member
            // gives Unknown rather than an undefined cast.
            return int.TryParse(value, out var parseResult)
                ? Enum.IsDefined(typeof(MktState), parseResult) ? (MktState)parseResult : MktState.Unknown
                : MktState.Unknown;
        }
    }
}
