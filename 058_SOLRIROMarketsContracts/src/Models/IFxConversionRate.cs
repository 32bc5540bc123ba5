using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Models.FormattedText;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Services;

namespace SOLRIRO.Markets.Contracts.Models
{
    public interface IFxConversionRate
    {
        /// <summary>
        /// FX rate CurrencyId coming from inferred rates from transaction currency to account base currency, uses TransactionCurrencyId in IPriceTick model from ILightStreamer endpoint feed 
        /// </summary>
        int FromCurrencyId { get; }

        /// <summary>
        /// FX rate CurrencyId coming from inferred rates from transaction currency to account base currency, uses AccountBaseCurrencyId in IPriceTick model from ILightStreamer endpoint feed
        /// </summary>
        int ToCurrencyId { get; }
        int MarketId { get; }

        /// <summary>
        /// FX rate from transaction currency to account base currency, IPriceTick.TransactionBid
        /// </summary>
        decimal? Bid { get; }

        /// <summary>
        /// FX rate from transaction currency to account base currency, IPriceTick.TransactionOffer
        /// </summary>
        decimal? Offer { get; }


        bool HasCurrency(int currencyId);
        decimal GetConversionRateToCurrency(Direction direction, int toCurrencyId);
        decimal GetConversionRateFromCurrency(Direction direction, int fromCurrencyId);
        bool IsConversionRateAvailable(Direction direction);
    }
}
