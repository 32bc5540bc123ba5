/*
 * MvvmCross value converter that turns a transaction general type into a hidden flag.
 */
using FenvaRex.Mobile.Core.Enums;
using MvvmCross.Converters;
using System;

namespace FenvaRex.Mobile.Core.Converters.Charts
{
    public class TransactionGeneralTypeToHiddenConverter : MvxValueConverter<TransactionGeneralType, bool>
    {
        /// <summary>
        /// Only Failed yields true; every other enum value gives false.
        /// </summary>
        protected override bool Convert(TransactionGeneralType value, Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
            value == TransactionGeneralType.Failed;
    }
}
