/*
 * Names line limits for text, where Unlimited is 0 and Unspecified is Int32.MinValue, so "no
 * limit" and "not set" stay distinct; the other entries are small counts from 1 to 5.
 */
using System;

namespace FenvaRex.Mobile.Core.Schemes.Fonts
{
    public static class MaxNumberOfLines
    {
        public const int Unspecified = Int32.MinValue;

        public const int Unlimited = 0;

        public const int One = 1;

        public const int BannerSideNote = 1;
        
        public const int PositionDetailsValue = 2;

        public const int RegularSnackbar = 2;
        
        /// <summary>
        /// One line more than RegularSnackbar, 3 against 2.
        /// </summary>
        public const int LongSnackbar = 3;

        public const int ImageAboveTextButton = 2;

        public const int ImageNextToTextButton = 2;

        public const int MarketTag = 2;

        public const int DialogTitle = 2;

        public const int CheckboxText = 2;

        public const int SpotlightMaxLines = 5;
        
        public const int DisclaimerMaxLines = 5;
        
        public const int QuickTradeFailure = 3;

        public const int TopAppBarTitle = 2;
    }
}
