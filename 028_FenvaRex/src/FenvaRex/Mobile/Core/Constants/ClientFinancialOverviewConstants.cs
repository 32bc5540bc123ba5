/*
 * Fixed positions in the customisation list of overview options, which starts with a visible
 * separator and an empty option and then holds up to three visible options before the separator
 * that is not visible.
 */
namespace FenvaRex.Mobile.Core.Constants
{
    public static class ClientFinancialOverviewConstants
    {
        public const int MaximumNumberOfVisibleItems = 3;
        public const int IndexOfVisibleSeparator = 0;
        public const int IndexOfEmptyOption = 1;
        public const int IndexOfFirstVisibleOption = 2;
        public const int IndexOfSecondVisibleOption = 3;
        public const int IndexOfThirdVisibleOption = 4;
        /// <summary>
        /// The position of the separator that is not visible is 2 plus the number of visible items,
        /// so with two visible items it sits at 4, just after the second visible option.
        /// </summary>
        public const int IndexOfNotVisibleSeparatorWithoutVisibleItems = 2;
        public const int IndexOfNotVisibleSeparatorWithOneVisibleItem = 3;
        public const int IndexOfNotVisibleSeparatorWithTwoVisibleItems = 4;
        public const int IndexOfNotVisibleSeparatorWithThreeVisibleItems = 5;
    }
}
