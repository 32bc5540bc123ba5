/*
 * Picks which trading tab a market opens on and remembers the user's last choice per market.
 * Crypto markets always get derivatives, and markets open with auction always get cash equity.
 * Otherwise the saved JSON map of market id to tab name is read from client preferences, cached in
 * storage and parsed, falling back to a London-stock rule. Saving updates the cached map and
 * writes it back as JSON under the same key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums;
using Newtonsoft.Json;
using SOLRIRO.TradeTicketV2.Application.Storage;

namespace SOLRIRO.TradeTicketV2.Application.Services;

public class TradeTicketV2PreferredTransactionTypeService : ITradeTicketV2PreferredTransactionTypeService
{
    private readonly IClientPreferencesRepository _clientPreferencesRepository;
    private readonly ITradeTicketV2Storage _storage;

    public TradeTicketV2PreferredTransactionTypeService(IClientPreferencesRepository clientPreferencesRepository, ITradeTicketV2Storage storage)
    {
        _clientPreferencesRepository = clientPreferencesRepository;
        _storage = storage;
    }

    public async Task<TransactionTypeV2> GetPreferredTransactionType(IMarket market)
    {
        if (market.IsCryptoMarket())
        {
            return TransactionTypeV2.Derivatives;
        }

        if (market.MarketStatusSummary == MarketStatusSummary.OpenWithAuction)
        {
            return TransactionTypeV2.CashEquity;
        }

        var savedTradingTab = await _clientPreferencesRepository.Get<string>("CE_LAST_TAB");
        if (string.IsNullOrWhiteSpace(savedTradingTab?.Value))
            return GetDefaultTransactionType(market);

        try
        {
            // Any failure here, including a market id absent from the map, where First throws, or
            // a name that is not a TransactionTypeV2 member, ends in the default.
            var result = JsonConvert.DeserializeObject<Dictionary<int, string>>(savedTradingTab.Value);
            if (result == null)
            {
                return GetDefaultTransactionType(market);
            }
            _storage.MarketIdToCashEquityLastTab = result;
            if (System.Enum.TryParse<TransactionTypeV2>(result
                    .First(x => x.Key == (int)market.Id).Value, out var savedTab))
                return savedTab;
        }
        catch
        {
            return GetDefaultTransactionType(market);
        }

        return GetDefaultTransactionType(market);
    }

    public async Task SaveLastSelectedTransactionTypeForMarketId(MarketId marketId, TransactionTypeV2 transactionTypeV2)
    {
        // Without a cached map a new one is started and stored.
        var currentDictionary = _storage.MarketIdToCashEquityLastTab ?? new Dictionary<int, string>();
        currentDictionary[(int)marketId] = transactionTypeV2.ToString();
        _storage.MarketIdToCashEquityLastTab = currentDictionary;
        await _clientPreferencesRepository.Save("CE_LAST_TAB", JsonConvert.SerializeObject(currentDictionary));
    }

    /// <summary>
    /// London stock markets default to book orders, and all others to derivatives.
    /// </summary>
    private static TransactionTypeV2 GetDefaultTransactionType(IMarket market)
        => market.IsLondonStockMarket() ? TransactionTypeV2.BookOrder : TransactionTypeV2.Derivatives;
}
