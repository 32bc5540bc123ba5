/*
 * Fetches the current client account's margin from the margin endpoint on every call and resolves
 * its currency through the currency repository. It then writes all the figures into one long-lived
 * ClientAccountMargin and returns that same object.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.Margin;

namespace FenvaRex.Domain.Pools
{
    /// <summary>
    /// Registered as a single instance, so every consumer shares the one _margin object below.
    /// </summary>
    [SingleInstanceIoCRegistration]
    public class MarginPool : IMarginPool
    {
        private readonly IMarginEndpoint _marginEndpoint;
        private readonly IUserAccountIdsProvider _userAccountIdsProvider;
        private readonly ICurrencyRepository _currencyRepository;
        /// <summary>
        /// Reused by each Get, which overwrites its values and returns this same object; a
        /// reference obtained earlier shows the newest figures after a later Get.
        /// </summary>
        private readonly ClientAccountMargin _margin = new();

        public MarginPool(IMarginEndpoint marginEndpoint, IUserAccountIdsProvider userAccountIdsProvider, ICurrencyRepository currencyRepository)
        {
            _marginEndpoint = marginEndpoint;
            _userAccountIdsProvider = userAccountIdsProvider;
            _currencyRepository = currencyRepository;
        }

        public async Task<IMargin> Get(CancellationToken cancellationToken = default)
        {
            var dto = await _marginEndpoint.GetClientAccountMargin(_userAccountIdsProvider.GetCurrentClientAccountId(), cancellationToken);
            // Looks up by numeric currency id first and falls back to the ISO code only when that
            // lookup returns null; if both return null, Update receives null.
            var currency = _currencyRepository.Find(dto.CurrencyId) ?? _currencyRepository.Find(dto.CurrencyISO);
            _margin.Update(currency, dto.NetEquity, dto.OpenTradeEquity, dto.Cash, dto.Margin, dto.MarginIndicator, dto.TradableFunds,
                dto.TradingResource, dto.TotalMarginRequirement, dto.PhysicalConsideration, dto.PhysicalOpenTradeEquity);
            return _margin;
        }
    }
}
