using System;

namespace FenvaRex.Mobile.Libs.Miscellaneous.Extensions;

public static class EnumExtensions
{
    /// <summary>The text an option row shows for an enum member: the member's name as localization key.</summary>
    public static string GetNumericalWrapperHardcodedEnumValue(this Enum value) => Translate.String(value.ToString());
}
