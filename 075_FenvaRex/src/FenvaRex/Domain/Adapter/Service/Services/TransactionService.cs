/*
 * Orders, positions and trades come from the server in terms of the underlying market. On a knockout market the
 * client shows them in terms of the knockout: buying a bear knockout goes short the underlying, so a bear knockout's
 * direction is the opposite of the underlying's; and with a knockout level given, the price shown is the knockout's
 * price, the distance of the underlying price beyond its knockout level (price - level for a bull, level - price for
 * a bear), formatted as the knockout prices of the trade ticket (KnockoutOpenClosePriceSelectionPO).
 */
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Service.Services
{
    public class TransactionService : ITransactionService
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public TransactionService(IFormattedDecimalFactory formattedDecimalFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
        }

        public Direction GetDirection(Direction direction, IMarket market)
        {
            if (market?.IsKnockout != true || market.GetKnockoutMarketType() != KnockoutMarketType.Bear)
            {
                return direction;
            }

            return direction == Direction.Buy ? Direction.Sell : direction == Direction.Sell ? Direction.Buy : direction;
        }

        public IFormattedDecimal GetFormattedPrice(decimal? price, IMarket market, decimal? knockoutLevel = null)
        {
            if (price.HasValue && knockoutLevel.HasValue && market?.IsKnockout == true)
            {
                var knockoutPrice = market.GetKnockoutMarketType() == KnockoutMarketType.Bear
                    ? knockoutLevel.Value - price.Value
                    : price.Value - knockoutLevel.Value;
                return _formattedDecimalFactory.CreatePrice(knockoutPrice, 1, 1);
            }

            return _formattedDecimalFactory.CreatePrice(price, market?.GetPricePrecision(), market?.FractionalPipSuperscriptIndex);
        }

        public decimal? GetPrice(decimal? price, IMarket market, string orderId) => price;

        public decimal GetKnockoutPrice(decimal price, decimal knockoutLevel, IMarket market) => market.GetKnockoutPrice(price, knockoutLevel).Value;
    }
}
