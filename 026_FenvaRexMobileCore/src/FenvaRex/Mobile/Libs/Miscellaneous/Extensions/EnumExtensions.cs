/*
 * Looks up a localized string, using the enum value's name as the key.
 */
using System;

namespace FenvaRex.Mobile.Libs.Miscellaneous.Extensions
{
    public static class EnumExtensions
    {
        public static string GetNumericalWrapperHardcodedEnumValue(this Enum value) => Translate.String(value.ToString());
    }
}
