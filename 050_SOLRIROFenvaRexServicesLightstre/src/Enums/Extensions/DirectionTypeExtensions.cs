/*
 * Turns numeric text into a DirectionType, and falls back to Unknown for anything that is not an
 * integer naming a defined member.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Enums.Extensions
{
    using System;

    public static class DirectionTypeExtensions
    {
        /// <summary>
        /// Converts a string to a DirectionType.
        /// </summary>
        public static DirectionType ToDirectionType(this string value)
        {
            // Null or "abc" fails TryParse and gives Unknown; "99" parses but still gives Unknown
            // unless 99 is a defined value.
            return int.TryParse(value, out var parseResult)
                ? Enum.IsDefined(typeof(DirectionType), parseResult) ? (DirectionType)parseResult : DirectionType.Unknown
                : DirectionType.Unknown;
        }
    }
}
