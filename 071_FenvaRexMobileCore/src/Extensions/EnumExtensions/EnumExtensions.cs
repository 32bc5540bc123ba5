/*
 * Returns the enum member's name passed through Translate.String.
 */
using System;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;

namespace FenvaRex.Mobile.Core.Extensions.EnumExtensions
{
    public static class EnumExtensions
    {
        public static string GetTranslation(this Enum value) => Translate.String(value.ToString());
    }
}
