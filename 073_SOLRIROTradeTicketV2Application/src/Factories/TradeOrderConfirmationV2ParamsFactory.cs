/*
 * Turns order placement parameters into navigation parameters for the trade and RFQ confirmation
 * screens, with quantity and price wrapped as formatted decimals. The public Create looks at the
 * concrete parameter type to find a trigger price and a quantity type. It then hands everything to
 * the private Create, which picks decimal places and builds the result. The account currency's
 * decimal digits are read once in the constructor and reused for every order that is sized by
 * order value.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories
{
    public class TradeOrderConfirmationV2ParamsFactory : ITradeOrderConfirmationV2ParamsFactory
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        /// <summary>
        /// Number of decimal digits of the account currency, used to format quantities entered as
        /// an order value (a money amount) rather than as units.
        /// </summary>
        private readonly int _accountCurrencyDecimalPlaces;

        public TradeOrderConfirmationV2ParamsFactory(
            IFormattedDecimalFactory formattedDecimalFactory,
            ICurrencyRepository currencyRepository)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
            var accountCurrency = currencyRepository.FindAccountCurrency();
            // Read at construction only, so the value stays fixed for the lifetime of this factory
            // instance.
            _accountCurrencyDecimalPlaces = accountCurrency.DecimalDigits;
        }

        public ITradeOrderV2ConfirmationViewModelParams Create(
            IPlaceOrderV2ActionParamsBase parameter,
            Func<Task<IPlaceOrderV2Response>> onSubmitAction)
        {
            // Defaults for orders that are neither stop-limit nor trade orders: no price, quantity
            // counted in units, no notional currency.
            decimal? price = null;
            MarketOrderQuantityType quantityType = MarketOrderQuantityType.Quantity;
            int? notionalValueCurrencyId = null;

            // Only stop-limit orders carry a price to confirm, and it is their trigger price.
            if (parameter is IPlaceStopLimitOrderV2ActionParams stopLimitOrderParams)
            {
                price = stopLimitOrderParams.TriggerPrice;
            }
            
            // These checks are independent, so parameters that implement both interfaces get both
            // the trigger price and the quantity type.
            if (parameter is IPlaceTradeV2ActionParams placeTradeV2ActionParams)
            {
                quantityType = placeTradeV2ActionParams.QuantityType;
                // A notional currency is attached only when the quantity is an order value, and it
                // is the market's currency. For example, an order-value trade on a market with
                // currency id 7 gives 7; a unit-quantity trade gives null.
                notionalValueCurrencyId = placeTradeV2ActionParams.QuantityType == MarketOrderQuantityType.OrderValue ? 
                    placeTradeV2ActionParams.Market.MarketCurrencyId
                    : null;
            }
            
            return Create(
                parameter.OrderSummaryPO, 
                parameter.TransactionType, 
                parameter.Direction,
                parameter.Quantity,
                price,
                parameter.Market, 
                onSubmitAction,
                notionalValueCurrencyId,
                quantityType);
        }

        /// <summary>
        /// RFQ confirmations carry no price, submit action or quantity type, and their quantity
        /// always uses the market's quantity decimal places.
        /// </summary>
        public IRfqOrderV2ConfirmationViewModelParams CreateRfq(IMarket market, Direction direction, decimal quantity, 
            TransactionTypeV2 transactionType, ICashEquityOrderSummaryV2PO orderSummaryPO)
        {
            return new RfqOrderV2ConfirmationViewModelParams(
                orderSummaryPO, 
                transactionType, 
                direction, 
                _formattedDecimalFactory.Create(quantity,market.QuantityDecimalPlaces), 
                market);
        }

        private ITradeOrderV2ConfirmationViewModelParams Create(
            IOrderSummaryV2PO orderSummaryPO,
            TransactionTypeV2 transactionType,
            Direction direction,
            decimal quantity,
            decimal? price,
            IMarket market,
            Func<Task<IPlaceOrderV2Response>> onSubmitAction,
            int? notionalValueCurrencyId,
            MarketOrderQuantityType quantityType)
        {
            IFormattedDecimal formattedPrice = null;
            if (price.HasValue)
            {
                // Precondition: when a price is present, the market must implement ISpreadMarket,
                // because the price is formatted with that market's price decimal places.
                formattedPrice = _formattedDecimalFactory.Create(price, ((ISpreadMarket)market).PriceDecimalPlaces);
            }

            // An order-value quantity is a money amount, so it follows the account currency's
            // digits. For example, with a 2-digit account currency and a market with 0 quantity
            // places, 150.5 is formatted with 2 places; a unit quantity would use 0.
            var quantityPlaceValues = quantityType == MarketOrderQuantityType.OrderValue
                ? _accountCurrencyDecimalPlaces
                : market.QuantityDecimalPlaces;
            
            return new TradeOrderV2ConfirmationViewModelParams(
                orderSummaryPO, 
                transactionType, 
                direction, 
                _formattedDecimalFactory.Create(quantity, quantityPlaceValues, market.CanTruncateTrailingZeroes()), 
                market, 
                formattedPrice, 
                onSubmitAction,
                notionalValueCurrencyId,
                quantityType);
        }
    }
}
