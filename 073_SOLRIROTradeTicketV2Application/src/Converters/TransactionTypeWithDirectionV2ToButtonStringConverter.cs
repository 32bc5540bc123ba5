/*
 * Turns a transaction type with direction into the localized caption for the order button, using a
 * localization provider that is injected after construction.
 */
using System.Globalization;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using MvvmCross.Converters;

namespace SOLRIRO.TradeTicketV2.Application.Converters;

public class
    TransactionTypeWithDirectionV2ToButtonStringConverter : MvxValueConverter<TransactionTypeWithDirectionV2, string>, IInjector<ILocalizationProvider>
{
    private ILocalizationProvider _localizationProvider;

    /// <summary>
    /// Inject must run before any conversion, since Convert reads the provider for every mapped
    /// value.
    /// </summary>
    public void Inject(ILocalizationProvider service)
    {
        _localizationProvider = service;
    }

    protected override string Convert(TransactionTypeWithDirectionV2 value, Type targetType, object parameter, CultureInfo culture)
    {
        // Buy, Sell and RequestForQuote each map to a localization key; any other value yields an
        // empty string without touching the provider.
        return value switch
        {
            TransactionTypeWithDirectionV2.Buy => _localizationProvider["TransactionTypeToButtonStringConverterBuyOrder"],
            TransactionTypeWithDirectionV2.Sell => _localizationProvider["TransactionTypeToButtonStringConverterSellOrder"],
            TransactionTypeWithDirectionV2.RequestForQuote => _localizationProvider["RequestForQuote"],
            _ => string.Empty
        };
    }
}
