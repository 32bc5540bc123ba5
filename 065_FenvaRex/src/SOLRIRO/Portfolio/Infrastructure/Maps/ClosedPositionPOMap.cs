/*
 * Registers a Mapster mapping that turns each ITradeHistory into a ClosedPositionPO, built field
 * by field in CreateTradeHistoryPO. Realised profit or loss keeps its own currency code, while
 * commission, spread cost and taxes are always priced in the account currency and become zero
 * money when absent or zero. Whether a cash equity user is logged in decides the direction source
 * and the commission sign. Register must run before any such mapping, which then calls back into
 * this instance's services.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Portfolio.Application.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.Portfolio.Infrastructure.Maps;

public class ClosedPositionPOMap : IMap
{
    private readonly IMoneyFactory _moneyFactory;
    private readonly ICurrencyRepository _currencyRepository;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly ITransactionService _transactionService;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IUserRepository _userRepository;
    private readonly IMapper _mapper;

    public ClosedPositionPOMap(IMoneyFactory moneyFactory, ICurrencyRepository currencyRepository, 
        IFormattedDecimalFactory formattedDecimalFactory, ITransactionService transactionService, 
        IFormattedTextFactory formattedTextFactory, IUserRepository userRepository, IMapper mapper)
	{
	    _moneyFactory = moneyFactory;
	    _currencyRepository = currencyRepository;
	    _formattedDecimalFactory = formattedDecimalFactory;
	    _transactionService = transactionService;
	    _formattedTextFactory = formattedTextFactory;
	    _userRepository = userRepository;
	    _mapper = mapper;
	}

	/// <summary>
	/// NewConfig replaces any earlier Mapster setting for this source and target pair, and MapWith
	/// hands the whole construction to CreateTradeHistoryPO, so no member-by-member mapping
	/// applies.
	/// </summary>
	public void Register()
	{
		TypeAdapterConfig<ITradeHistory, IClosedPositionPO>.NewConfig()
		    .MapWith(src => CreateTradeHistoryPO(src));
    }
	
	private ClosedPositionPO CreateTradeHistoryPO(ITradeHistory tradeHistory) 
	{
        Money realisedPnl = Money.Empty;
        
        // With no realised value the result stays Money.Empty, unlike the three charges below,
        // which turn a missing value into zero money.
        if (tradeHistory.RealisedPnl.HasValue)
        {
            // A null or empty currency code falls back to the account currency; otherwise the code
            // is looked up, so a USD figure on a EUR account stays in USD.
            var currency = string.IsNullOrEmpty(tradeHistory.RealisedPnlCurrency) ? 
                _currencyRepository.FindAccountCurrency() : _currencyRepository.Find(tradeHistory.RealisedPnlCurrency);
            realisedPnl = _moneyFactory.Create(tradeHistory.RealisedPnl.Value, currency);
        }

        var accountCurrency = _currencyRepository.FindAccountCurrency();
        var commission = GetCommission(tradeHistory, accountCurrency);
        var spreadCost = GetSpreadCost(tradeHistory, accountCurrency);
        var taxes = GetTaxes(tradeHistory, accountCurrency);
        var formattedText = _formattedTextFactory.CreateMarketNameWithOptionalDisclaimer(tradeHistory, LabelStyle.ClosedOrderText);

        // Direction comes from the fill action type, mapped through Mapster, for cash equity users
        // or crypto markets; every other case asks the transaction service with the raw direction
        // and market. Quantity uses the market's decimal places, and price formatting also takes
        // the knockout level.
        return new ClosedPositionPO(
            tradeHistory.OrderId,
            tradeHistory.GetMarketName(),
            _userRepository.IsCashEquityUserLoggedIn() || tradeHistory.Market?.IsCryptoMarket() == true
                ? _mapper.Map<Direction>(tradeHistory.FillActionType)
                : _transactionService.GetDirection(tradeHistory.Direction, tradeHistory.Market),
            _formattedDecimalFactory.Create(tradeHistory.OriginalQuantity, tradeHistory.Market?.QuantityDecimalPlaces,
                tradeHistory.Market.CanTruncateTrailingZeroes()),
            _transactionService.GetFormattedPrice(tradeHistory.Price, tradeHistory.Market, 
                tradeHistory.KnockoutLevel),
            realisedPnl,
            tradeHistory.ExecutedDateTimeUtc,
            commission,
            spreadCost,
            taxes,
            tradeHistory.KnockoutLevel,
            formattedText);
    }
    
    /// <summary>
    /// Null and zero both give zero in the account currency; any other value, negative included,
    /// passes through unchanged.
    /// </summary>
    private Money GetTaxes(ITradeHistory tradeHistory, ICurrency accountCurrency)
    {
        if (tradeHistory.Tax == null || tradeHistory.Tax == 0)
        {
            return _moneyFactory.Create(decimal.Zero, accountCurrency);
        }
        
        return _moneyFactory.Create(tradeHistory.Tax.Value, accountCurrency);
    }

    /// <summary>
    /// Same rule as taxes: a missing or zero spread cost becomes zero money in the account
    /// currency.
    /// </summary>
    private Money GetSpreadCost(ITradeHistory tradeHistory, ICurrency accountCurrency)
    {
        if (tradeHistory.SpreadCost == null || tradeHistory.SpreadCost == 0)
        {
            return _moneyFactory.Create(decimal.Zero, accountCurrency);
        }

        return _moneyFactory.Create(tradeHistory.SpreadCost.Value, accountCurrency);
    }

    /// <summary>
    /// Only a non-null, non-zero commission goes through the sign rule; zero or missing gives zero
    /// without asking the user repository.
    /// </summary>
    private Money GetCommission(ITradeHistory tradeHistory, ICurrency accountCurrency)
    {
        decimal commissionAmount = tradeHistory.Commissions == null || tradeHistory.Commissions == 0 ? 
            0 : GetCommissionsAmount(tradeHistory.Commissions.Value);
            
        return _moneyFactory.Create(commissionAmount, accountCurrency);
    }

    /// <summary>
    /// Negates the amount unless a cash equity user is logged in, so 1.50 becomes -1.50 for other
    /// users and stays 1.50 for cash equity users.
    /// </summary>
    private decimal GetCommissionsAmount(decimal commissions)
    {
        if (!_userRepository.IsCashEquityUserLoggedIn())
        {
            return -commissions;
        }

        return commissions;
    }
}
