using System;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;

namespace FenvaRex.Mobile.Core.Extensions.EnumExtensions
{
    public static class EnumExtensions
    {
        /// <summary>The localized text of an enum member; its key is the member's name.</summary>
        public static string GetTranslation(this Enum value) => Translate.String(value.ToString());
    }
}
