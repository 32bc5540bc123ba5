/*
 * Turns streamed V2 position changes into domain positions through two Mapster configurations,
 * following the order map's pattern. A change paired with its market becomes a new position
 * through the position factory. A bare change updates an existing position, whose own market
 * supplies the decimal places. In both paths the original price is formatted once and passed for
 * two price parameters. Book cost is passed raw on creation but formatted to two places on update.
 */
using System.Linq.Expressions;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Maps.LightstreamerChanges
{
    public class PositionV2ChangeToPositionMap : IMap
    {
        private readonly IPositionFactory _positionFactory;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly ITransactionService _transactionService;

        public PositionV2ChangeToPositionMap(IPositionFactory positionFactory, IFormattedDecimalFactory formattedDecimalFactory, ITransactionService transactionService)
        {
            _positionFactory = positionFactory;
            _formattedDecimalFactory = formattedDecimalFactory;
            _transactionService = transactionService;
        }

        public void Register()
        {
            TypeAdapterConfig<OrderWithMarket<PositionV2Change>, IPosition>.NewConfig().MapWith(src => PositionV2ChangeToPosition(src));
            TypeAdapterConfig<PositionV2Change, IPosition>.NewConfig().MapToTargetWith((src, existingDest) => PositionV2ChangeToPosition(src, existingDest));
            
        }

        private IPosition PositionV2ChangeToPosition(OrderWithMarket<PositionV2Change> src)
        {
            // Formatted once and reused for both price arguments below.
            var formattedPrice = _transactionService.GetFormattedPrice(src.Order.OriginalPrice, src.Market);
            return _positionFactory.CreateFromV2PositionDTO(
                src.Market,
                src.Order.PositionId,
                _formattedDecimalFactory.Create(src.Order.Quantity, src.Market.QuantityDecimalPlaces),
                formattedPrice,
                formattedPrice,
                src.Order.BookCost,
                src.Order.DirectionId,
                _transactionService.GetDirection(src.Order.DirectionId, src.Market),
                src.Order.DateOpenedUtc.GetValueOrDefault());
        }

        private IPosition PositionV2ChangeToPosition(PositionV2Change src, IPosition existingDest)
        {
            // Decimal places come from the existing position's market, so the destination must be
            // non-null and carry a market.
            var quantity = _formattedDecimalFactory.Create(src.Quantity, existingDest.Market.QuantityDecimalPlaces);
            var formattedPrice =_transactionService.GetFormattedPrice(src.OriginalPrice, existingDest.Market);
            // Book cost always uses two decimal places, whatever the market's settings.
            var formattedBookCost = _formattedDecimalFactory.Create(src.BookCost, 2);
            
            existingDest.UpdatePosition(quantity,
                formattedPrice,
                formattedPrice,
                formattedBookCost);
            return existingDest;
        }
    }
}
