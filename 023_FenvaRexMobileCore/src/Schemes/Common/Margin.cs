/*
 * Defines a named spacing scale from None at 0 up to XXXLarge at 50, with Unspecified set to
 * Int32.MinValue as a not-set marker that lies outside the scale.
 */
using System;

namespace FenvaRex.Mobile.Core.Schemes.Common
{
    public static class Margin
    {
        public const int Unspecified = Int32.MinValue;
        
        public const int None = 0;
        
        public const int Micro = 2;

        public const int Tiny = 4;

        public const int TinyPlus = 6;

        /// <summary>
        /// Paddings.Tiny refers to this value, so changing it also changes that padding.
        /// </summary>
        public const int Small = 8;

        public const int SmallMedium = 10;

        public const int SmallPlus = 12;

        public const int Default = 16;
        
        public const int DefaultPlus = 20;

        public const int Medium = 24;
        
        public const int Large = 32;
        
        public const int LargePlus = 36;

        public const int XLarge = 40;
        
        public const int XXLarge = 45;

        public const int XXXLarge = 50;
    }
}
