/*
 * Builds the parameters for a trade or order confirmation message from the action's transaction
 * request and its stop-loss and take-profit options. Market name, quantity, stop and limit prices,
 * trailing distance and knockout level are each turned into formatted text or decimals. The
 * transaction type defaults to Trade and switches to Order for order requests, which also get a
 * formatted trigger price. Missing trailing distance or knockout level falls back to
 * FormattedDecimalFactory.EmptyDecimal.
 */
using FenvaRex.Domain.Extensions;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;
using SOLRIRO.Markets.Contracts.Factories;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Transactions
{
    [ManualIoCRegistration]
    public class TradeOrderConfirmationMessagePrepareParamsFactory : ITradeOrderConfirmationMessagePrepareParamsFactory
    {
        private readonly IFormattedTextFactory _formattedTextFactory;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public TradeOrderConfirmationMessagePrepareParamsFactory(IFormattedDecimalFactory formattedDecimalFactory, IFormattedTextFactory formattedTextFactory)
        {
            _formattedTextFactory = formattedTextFactory;
            _formattedDecimalFactory = formattedDecimalFactory;
        }

        public ITradeOrderConfirmationMessagePrepareParams Create(IShowTradeOrderConfirmationMessageActionParams parameter)
        {
            // A request that is neither a trade nor an order request keeps this Trade default and
            // a null formatted price.
            var transactionType = TransactionGeneralType.Trade;
            IFormattedDecimal formattedPrice = null;

            var request = parameter.TransactionRequest;
            if (request is ITradeRequest)
            {
                transactionType = TransactionGeneralType.Trade;
            }
            else if (request is IOrderRequest orderRequest)
            {
                transactionType = TransactionGeneralType.Order;
                // Only order requests show a price: the trigger price, formatted with the market's
                // PriceDecimalPlaces and fractional pip superscript index.
                formattedPrice = _formattedDecimalFactory.CreatePrice(orderRequest.TriggerPrice, orderRequest.Market.PriceDecimalPlaces.Value, orderRequest.Market.FractionalPipSuperscriptIndex);
            }

            var formattedMarketName = _formattedTextFactory.CreateMarketName(request.Market.Name, request.Market.IsKnockout, LabelStyle.TradeConfirmationMarketName);
            // Quantity uses the market's quantity decimal places. The false flag is the same one
            // passed for trailing distance and knockout level.
            var quantity = _formattedDecimalFactory.Create(request.Quantity, request.Market.QuantityDecimalPlaces, false);
            // Stop and limit values come from the action's options, not from the request's stop
            // and limit requests.
            var stopPrice = GetStopLimitValue(parameter.StopLossOption, request.Market);
            var limitPrice = GetStopLimitValue(parameter.TakeProfitOption, request.Market);

            var trailingDistance = GetTrailingDistance(request);
            var knockoutLevel = GetKnockOutLevel(request.KnockoutRequest, request.Market.KnockoutLevelDecimalPlaces);

            return new TradeOrderConfirmationMessagePrepareParams(transactionType,
                request.Direction, quantity, formattedMarketName, stopPrice, limitPrice, formattedPrice, trailingDistance, knockoutLevel, request.Market.IsKnockout,
                request.Market.IsForexMarket());
        }

        private IFormattedDecimal GetTrailingDistance(ITransactionRequest request)
        {
            // The value is shown only when the request has a stop request with a trailing
            // distance, formatted with one decimal place.
            var requestStopRequest = request.StopRequest;
            return 
                requestStopRequest != null && request.StopRequest.TrailingDistance.HasValue ? 
                    _formattedDecimalFactory.Create(request.StopRequest.TrailingDistance.Value, 1, false) : 
                    FormattedDecimalFactory.EmptyDecimal;
        }

        private IFormattedDecimal GetStopLimitValue(ISelectableTransactionLimitOption option, IMarket market)
        {
            // Knockout markets always format with one decimal place. Other markets use
            // GetPricePrecision, for example 5 on a market reporting 5.
            var decimalPlaces = market.IsKnockout ? 1 : market.GetPricePrecision();
            // An unselected or null option yields null, which is still passed to CreatePrice
            // rather than returning EmptyDecimal.
            decimal? pips = option?.Selected == true ? option?.PriceValue : null;
            return _formattedDecimalFactory.CreatePrice(pips, decimalPlaces, market.FractionalPipSuperscriptIndex);
        }

        private IFormattedDecimal GetKnockOutLevel(IStopRequest request, int knockoutLevelDecimalPlaces)
        {
            // The knockout level comes from the knockout request's TriggerLevelCalculationValue,
            // formatted with the market's knockout-level decimal places.
            if (request != null && request.TriggerLevelCalculationValue != null)
            {
                return _formattedDecimalFactory.Create(request.TriggerLevelCalculationValue, knockoutLevelDecimalPlaces, false);
            }

            return FormattedDecimalFactory.EmptyDecimal;
        }
    }
}
