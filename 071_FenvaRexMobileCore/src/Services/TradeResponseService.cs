/*
 * Reads the outcome of a trade or order request. TryGetResponseError maps any status other than
 * Accepted or Filled to a localized error with a title and a message. SaveSuccessfulResult tracks
 * an analytics event when the response reports an open position. For new trades it also stores the
 * traded quantity as the preferred quantity for the market.
 */
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [ManualIoCRegistration]
    public class TradeResponseService : ITradeResponseService
    {
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPreferredMarketQuantityService _preferredMarketQuantityService;

        public TradeResponseService(ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService,
            IPreferredMarketQuantityService preferredMarketQuantityService)
        {
            _localizationProvider = localizationProvider;
            _analyticsService = analyticsService;
            _preferredMarketQuantityService = preferredMarketQuantityService;
        }

        public bool TryGetResponseError(ITradeOrder response, OrderType type, out ITradeErrorPO error)
        {
            error = null;

            // The numeric status is cast to InstructionStatusCode. Accepted or Filled counts as
            // success, and error stays null.
            if (((InstructionStatusCode)response.Status).IsOneOf(InstructionStatusCode.Accepted, InstructionStatusCode.Filled))
            {
                return false;
            }

            // The first order's translated reason is preferred over the instruction-level reason.
            // If both are missing, or the result is blank or whitespace, the generic localized
            // message is used.
            var errorMessage = response.Orders?.FirstOrDefault()?.StatusReasonTranslated ?? response.InstructionStatusReasonTranslated;

            if (string.IsNullOrWhiteSpace(errorMessage))
            {
                errorMessage = _localizationProvider["EmptyTransactionError"];
            }

            // Every OrderType other than Trade gets the order failure title.
            var errorTitle = _localizationProvider.GetText(type == OrderType.Trade ?
                "TradeFailedTitle" :
                "OrderFailedTitle");

            error = new TradeErrorPO(errorTitle, errorMessage);

            return true;
        }

        public async Task SaveSuccessfulResult(ITradeOrder response, decimal? originalTradeQuantity, MarketId marketId, State state)
        {
            // Analytics is tracked for open responses regardless of state.
            if (response.IsOpen)
            {
                _analyticsService.TrackSuccessfulTrade();
            }

            if (state == State.New)
            {
                // The caller's original quantity wins over the first order's quantity.
                // decimal.MinValue marks that neither is available, so nothing is saved.
                var quantityToSet = originalTradeQuantity ??
                                    response.Orders?.FirstOrDefault()?.Quantity ??
                                    decimal.MinValue;

                if (quantityToSet != decimal.MinValue)
                {
                    await _preferredMarketQuantityService.SaveQuantityForMarket(marketId, quantityToSet);
                }
            }
        }
    }
}
