/*
 * Builds the display string for a trade's estimated value in the account currency. When the market
 * trades in the account currency, the value is the direction's price times quantity. Otherwise the
 * fee calculator's fee is added in market currency and the sum is multiplied by a
 * direction-specific FX rate. Without a rate, the caller gets the currency's empty-price string
 * and a null formatted value.
 */
using System;
using FenvaRex.Domain.Converters.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.TradeTicketV1.Application.Calculators;

namespace SOLRIRO.TradeTicketV1.Application.Converters;

public class DigitalGoldEstimatedValueStringConverter : IDigitalGoldEstimatedValueStringConverter
{
    private readonly ICurrencyRepository _currencyRepository;
    private readonly IFxConversionRepository _fxConversionRepository;
    private readonly IDecimalToCurrencyStringConverter _decimalToCurrencyStringConverter;
    private readonly IDigitalGoldFxFeeCalculator _digitalGoldFxFeeCalculator;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;

    public DigitalGoldEstimatedValueStringConverter(ICurrencyRepository currencyRepository,
        IFxConversionRepository fxConversionRepository, 
        IDecimalToCurrencyStringConverter decimalToCurrencyStringConverter,
        IDigitalGoldFxFeeCalculator digitalGoldFxFeeCalculator,
        IFormattedDecimalFactory formattedDecimalFactory)
    {
        _currencyRepository = currencyRepository;
        _fxConversionRepository = fxConversionRepository;
        _decimalToCurrencyStringConverter = decimalToCurrencyStringConverter;
        _digitalGoldFxFeeCalculator = digitalGoldFxFeeCalculator;
        _formattedDecimalFactory = formattedDecimalFactory;
    }

    public string Convert(IMarket market, Direction direction, decimal quantity, out IFormattedDecimal estimatedValueFormatted)
    {
        var currency = _currencyRepository.FindAccountCurrency();

        // Only the cross-currency branch can produce null, so estimatedValue is a nullable decimal
        // here.
        var estimatedValue = market.MarketCurrencyId == currency.Id
            ? ConvertForTheSameCurrency(market, quantity, direction)
            : ConvertForDifferentCurrency(market, direction, quantity, currency);

        if (estimatedValue == null)
        {
            estimatedValueFormatted = null;
            
            return currency.CurrencySymbolWithEmptyPrice();
        }
        
        // Rounding or display precision comes from the account currency's DecimalDigits, not the
        // market's.
        estimatedValueFormatted = _formattedDecimalFactory.Create(estimatedValue, currency.DecimalDigits, false);
            
        return _decimalToCurrencyStringConverter.ConvertToFormattedCurrencyWithSymbolString(estimatedValueFormatted.Value);
    }
    
    private decimal ConvertForTheSameCurrency(IMarket market, decimal quantity, Direction direction) =>
        market.GetPriceForDirection(direction) * quantity;

    private decimal? ConvertForDifferentCurrency(IMarket market, Direction direction, decimal quantity,
        ICurrency accountCurrency)
    {
        // The fee is computed before the rate lookup, so it is calculated even when no rate
        // exists.
        var fee = _digitalGoldFxFeeCalculator.Calculate(market.GetPriceForDirection(direction), quantity);

        var fxRate = _fxConversionRepository.Find(market.MarketCurrencyId, accountCurrency.Id, direction);
        if (fxRate == null)
            return null;

        // The fee is added before conversion because both terms are in market currency. For
        // example, price 50, quantity 2 and fee rate 0.01 give a fee of 1, and (100 + 1) × 1.2 =
        // 121.2.
        return (market.GetPriceForDirection(direction) * quantity + fee) * fxRate;
    }
}
