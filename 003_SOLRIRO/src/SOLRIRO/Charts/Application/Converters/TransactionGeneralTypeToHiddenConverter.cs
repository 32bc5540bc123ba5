/*
 * Binding converter that reports hidden (true) unless the converter parameter names a
 * TransactionGeneralType equal to the bound value.
 */
using System;
using System.Globalization;
using FenvaRex.Mobile.Core.Enums;
using MvvmCross.Converters;

namespace SOLRIRO.Charts.Application.Converters
{
    public class TransactionGeneralTypeToHiddenConverter : MvxValueConverter<TransactionGeneralType, bool>
    {
        protected override bool Convert(
            TransactionGeneralType value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // An unparsable parameter also yields true; a null parameter throws on ToString.
            return !Enum.TryParse(parameter.ToString(), out TransactionGeneralType isType)
                   || value != isType;
        }
    }
}
