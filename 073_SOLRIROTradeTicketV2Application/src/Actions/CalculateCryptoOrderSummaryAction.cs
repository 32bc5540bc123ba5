/*
 * Turns a crypto order's market, direction and entered amount into an order summary. Execute
 * unpacks the parameter and runs the calculation synchronously, wrapping the result in a completed
 * task. CalculateOrderSummary takes the price and fee for the direction from the market. It then
 * hands them to the injected calculator, which reads the amount either as a quantity or as a
 * notional value depending on the quantity type.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;
using IMarket = FenvaRex.Domain.Models.Interfaces.IMarket;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class CalculateCryptoOrderSummaryAction : GuardedResultAction<ICalculateCryptoOrderSummaryV2ActionParameter, ICryptoOrderSummaryV2>, ICalculateCryptoOrderSummaryAction
{
	private readonly ICryptoOrderSummaryV2Calculator _orderSummaryCalculator;

	public CalculateCryptoOrderSummaryAction(ICryptoOrderSummaryV2Calculator orderSummaryCalculator)
	{
		_orderSummaryCalculator = orderSummaryCalculator;
	}

	protected override Task<ICryptoOrderSummaryV2> Execute(ICalculateCryptoOrderSummaryV2ActionParameter parameter,
		CancellationToken cancellationToken = default)
	{
		var market = parameter.Market;
		var direction = parameter.Direction;
		var quantity = parameter.Quantity;
		var quantityType = parameter.MarketOrderQuantityType;

		return Task.FromResult(CalculateOrderSummary(market, direction, quantity, quantityType));
	}

	private ICryptoOrderSummaryV2 CalculateOrderSummary(IMarket market, global::FenvaRex.Domain.Enums.Direction direction, decimal? quantity, MarketOrderQuantityType quantityType)
	{
		var marketPrice = market.GetPriceForDirection(direction);
		var marketFee = market.GetFeesForDirection(direction);

		// The pattern `is not >= 0` holds for a null quantity as well as a negative one, so both
		// of these, like a zero price, yield the calculator's empty summary. A quantity of 0 at a
		// price of 100 still goes through to the calculation.
		if (quantity is not >= 0 || marketPrice == 0M)
		{
			return _orderSummaryCalculator.GetEmptyOrderSummary(quantityType);
		}

		// Only the Quantity type reads the value as units; every other quantity type treats it as
		// a notional value.
		var calculatedOrderSummaryV2 =
			quantityType is MarketOrderQuantityType.Quantity
				? _orderSummaryCalculator.CalculateFromQuantity(quantity.Value, marketPrice, marketFee)
				: _orderSummaryCalculator.CalculateFromNotionalValue(quantity.Value, marketPrice, marketFee);

		// The quantity type is set on the calculated result afterwards, just as the empty-summary
		// path receives it as an argument.
		calculatedOrderSummaryV2.QuantityType = quantityType;

		return calculatedOrderSummaryV2;
	}
}
