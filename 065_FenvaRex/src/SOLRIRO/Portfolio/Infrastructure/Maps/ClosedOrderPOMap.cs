/*
 * Builds the closed-order presentation object from stop-limit order history through one Mapster
 * MapWith registration. It first chooses a market name, then a formatted market label: crypto
 * markets get the variant with an optional disclaimer, and others get a plain name with a knockout
 * flag. It then formats quantity, trigger price and fill level to the market's decimal places
 * through the injected factories and transaction service. Corporate action text comes from a
 * static provider.
 */
using System.Linq.Expressions;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using Mapster;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Portfolio.Application.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.Portfolio.Infrastructure.Maps
{
    public class ClosedOrderPOMap : IMap
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly ITransactionService _transactionService;
        private readonly IFormattedTextFactory _formattedTextFactory;

        public ClosedOrderPOMap(IFormattedDecimalFactory formattedDecimalFactory,
                                ITransactionService transactionService,
                                IFormattedTextFactory formattedTextFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
            _transactionService = transactionService;
            _formattedTextFactory = formattedTextFactory;
        }

        public void Register()
        {
            TypeAdapterConfig<IStopLimitOrderHistory, IClosedOrderPO>.NewConfig().MapWith(src => MapStopLimitOrderHistory(src));
        }

        private ClosedOrderPO MapStopLimitOrderHistory(IStopLimitOrderHistory src)
        {
            // The name from the knockout-holder extension wins. Market.Name is used only when that
            // returns null, and that can itself be null when there is no market.
            var market = (src as IKnockoutTransactionHolder).GetMarketName() ?? src.Market?.Name;

            // Comparing with true makes a null market count as not crypto, so it takes the plain
            // market-name branch.
            var formattedMarketName = src.Market?.IsCryptoMarket() == true
                ? _formattedTextFactory.CreateMarketNameWithOptionalDisclaimer(src, LabelStyle.MarketNameMediumLabel)
                : _formattedTextFactory.CreateMarketName(market, src.KnockoutLevel.HasValue, LabelStyle.MarketNameMediumLabel);
                
            return new ClosedOrderPO(
                src.OrderId,
                market,
                src.UnderlyingAccountType,
                src.Applicability,
                src.OrderStatus,
                src.OrderType,
                _transactionService.GetDirection(src.OrderDirection, src.Market),
                src.CreatedDateTimeUtc,
                _formattedDecimalFactory.Create(
                    src.OriginalQuantity,
                    src.Market?.QuantityDecimalPlaces,
                    src.Market.CanTruncateTrailingZeroes()),
                _transactionService.GetFormattedPrice(src.TriggerPrice, src.Market, src.KnockoutLevel),
                src.KnockoutLevel,
                src.Quantity,
                _formattedDecimalFactory.Create(src.FillLevel, ((ISpreadMarket)src.Market)?.PriceDecimalPlaces),
                CorporateActionsTypeTextProvider.GetCorporateActionText(src.CorporateActionType),
                formattedMarketName,
                src.IsDMAOrder,
                src.DMAOrderStatus);
        }
    }
}
