/*
 * Estimates how many units a notional amount buys in a market, converting from the account
 * currency. Execute runs synchronously and returns null at the first missing input: cancellation
 * already requested, no notional value, no account currency, or no FX rate from the account
 * currency to the market currency for the direction. Otherwise it reads an optional buffer setting
 * and passes everything to the notional-value calculator.
 */
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters;
using SOLRIRO.TradeTicketV2.Application.Actions.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Actions;

public class GetEstimatedQuantityAction : GuardedResultAction<GetEstimatedQuantityActionParam, decimal?>, IGetEstimatedQuantityAction
{
	private readonly ICurrencyRepository _currencyRepository;
	private readonly IFxConversionRepository _fxConversionRepository;
	private readonly IInterestingItemsRepository _interestingItemsRepository;
	private readonly QuantityFromNotionalValueCalculator _quantityFromNotionalValueCalculator;
	
	/// <summary>
	/// Fallback used when no NotionalBuffer item is stored.
	/// </summary>
	private const decimal DefaultNotionalBuffer = 0M;

	public GetEstimatedQuantityAction(
		ICurrencyRepository currencyRepository,
		IFxConversionRepository fxConversionRepository,
		IInterestingItemsRepository interestingItemsRepository,
		QuantityFromNotionalValueCalculator quantityFromNotionalValueCalculator
	)
	{
		_currencyRepository = currencyRepository;
		_fxConversionRepository = fxConversionRepository;
		_interestingItemsRepository = interestingItemsRepository;
		_quantityFromNotionalValueCalculator = quantityFromNotionalValueCalculator;
	}

	protected override Task<decimal?> Execute(GetEstimatedQuantityActionParam parameter, CancellationToken cancellationToken = default)
	{
		// Cancellation is checked once, at the start only, and yields a null result rather than a
		// cancelled task.
		if (cancellationToken.IsCancellationRequested)
		{
			return Task.FromResult((decimal?)null);
		}

		if (!parameter.NotionalValue.HasValue)
		{
			return Task.FromResult((decimal?)null);
		}

		var accountCurrency = _currencyRepository.FindAccountCurrency();

		if (accountCurrency.IsNullOrEmpty())
		{
			return Task.FromResult((decimal?)null);
		}

		// The rate is looked up by account currency id, the market's currency id and the
		// direction, so buy and sell can resolve to different rates.
		var fxConversion = _fxConversionRepository.Find(accountCurrency.Id, parameter.Market.MarketCurrencyId, parameter.Direction);

		if (!fxConversion.HasValue)
		{
			return Task.FromResult((decimal?)null);
		}

		var notionalBuffer = _interestingItemsRepository.GetItem<decimal?>("NotionalBuffer") ?? DefaultNotionalBuffer;

		return
			Task.FromResult((decimal?)_quantityFromNotionalValueCalculator
				.Calculate(parameter.NotionalValue.Value, parameter.Direction, parameter.Market, fxConversion.Value, notionalBuffer));
	}
}
