/*
 * Registers a Mapster mapping that turns a selectable limit or stop option into an order built by
 * the order factory. Register must run before any adaptation from
 * ISelectableTransactionLimitOption to IOrder; after that, MapWith sends every such adaptation
 * through Map.
 */
using System;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using Mapster;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.Options
{
    public class SelectableTransactionLimitOptionMap : IMap
    {
        private readonly IOrderFactory _orderFactory;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public SelectableTransactionLimitOptionMap(IOrderFactory orderFactory, IFormattedDecimalFactory formattedDecimalFactory)
        {
            _orderFactory = orderFactory;
            _formattedDecimalFactory = formattedDecimalFactory;
        }

        public void Register()
        {
            TypeAdapterConfig<ISelectableTransactionLimitOption, IOrder>
                .NewConfig()
                .MapWith(src => Map(src));
        }

        /// <summary>
        /// An option that also implements IStopLossProperties becomes a Stop order, and any other
        /// becomes a Limit order. A missing order id becomes 0, and a missing quantity becomes 0
        /// formatted with the market's quantity decimal places. The price is formatted with the
        /// market's price precision and pip superscript index, and is also passed as a raw value.
        /// The order is stamped with the current UTC time. src.Market is read for its formatting
        /// settings, so it must be set.
        /// </summary>
        private IOrder Map(ISelectableTransactionLimitOption src) =>
            _orderFactory.Create(
                src.Market,
                null,
                src is IStopLossProperties ? OrderV2Type.Stop : OrderV2Type.Limit,
                src.OrderId ?? 0,
                _formattedDecimalFactory.Create(src.Quantity ?? 0m, src.Market.QuantityDecimalPlaces),
                _formattedDecimalFactory.CreatePrice(src.PriceValue, src.Market.GetPricePrecision(), src.Market.FractionalPipSuperscriptIndex),
                src.PriceValue,
                src.Direction,
                false,
                src.Guaranteed,
                DateTime.UtcNow,
                null,
                src.OrderApplicability,
                src.ExpiryDateTime,
                null);
    }
}
