/*
 * Presents a positions aggregate as a transaction summary. Market name, title, direction,
 * quantity, display id and prices are read from the aggregate on every property access rather than
 * copied. Only the formatted creation date is cached, and only when ShowCreatedAtInfo is set and
 * the aggregate holds exactly one position. Current and open prices are supplied to the base class
 * through the GetCurrentPriceFormatted and TryGetPrice overrides.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using System.Linq;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Enums.Portfolio;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio
{
    public class PositionDetailsSummaryPO : TransactionSummaryPOBase, IPositionDetailsSummaryPO
    {
        private readonly IFormattedTextFactory _formattedTextFactory;

        private string _tradeCreatedLocalDate;

        public PositionDetailsSummaryPO(
            OrderInfoOrigin orderInfoOrigin,
            IPositionsAggregate positionsAggregate,
            IFormattedTextFactory formattedTextFactory,
            bool showCreatedAtInfo,
            bool use12HourFormat) : base(orderInfoOrigin, showCreatedAtInfo)
        {
            _formattedTextFactory = formattedTextFactory;
            PositionsAggregate = positionsAggregate;
            Use12HourFormat = use12HourFormat;
        }

        public IPositionsAggregate PositionsAggregate { get; }

        public override string MarketName => PositionsAggregate.Market.Name;

        public override FormattedText FormattedTitle => _formattedTextFactory.CreateMarketName(MarketName, PositionsAggregate.Market.IsKnockout);

        public override Direction OrderDirection => PositionsAggregate.OrderDirection;

        public override bool IsCurrentPriceVisible => true;

        /// <summary>
        /// This reads the first position's market, whereas FormattedTitle uses the aggregate's own
        /// market.
        /// </summary>
        public override bool IsKnockout => PositionsAggregate.Positions.FirstOrDefault().Market.IsKnockout;

        public override string DisplayOrderId
        {
            get
            {
                // An aggregate of several positions shows no id. A single position shows its
                // OrderReference on DMA markets and its numeric OrderId otherwise.
                if (!PositionsAggregate.IsSingle)
                {
                    return string.Empty;
                }

                var position = PositionsAggregate.Positions.First();

                return position.Market.IsDMA ? position.OrderReference : position.OrderId.ToString();
            }
        }

        public override IFormattedDecimal Quantity => PositionsAggregate.Quantity;

        public override string TradeCreatedLocalDate
        {
            get
            {
                // The cache is only filled past this check, so with the flag off this returns the
                // field's initial null.
                if (!ShowCreatedAtInfo)
                {
                    return _tradeCreatedLocalDate;
                }

                // The date is computed once and then reused. With zero or several positions, or a
                // null list (the Count comparison with 1 is then false), it stays null and is
                // retried on the next read.
                if (string.IsNullOrEmpty(_tradeCreatedLocalDate) && PositionsAggregate.Positions?.Count == 1)
                {
                    var position = PositionsAggregate.Positions?.FirstOrDefault();

                    if (position == null)
                    {
                        return _tradeCreatedLocalDate;
                    }

                    // CreatedAt is converted to device local time and formatted with the 12-hour
                    // setting captured at construction.
                    _tradeCreatedLocalDate = position.CreatedAt.ToLocalTime().ToGeneralShortDate(Use12HourFormat);
                }

                return _tradeCreatedLocalDate;
            }
        }

        private bool Use12HourFormat { get; }

        protected override FormattedText GetCurrentPriceFormatted(MarketPrice marketPrice)
        {
            var currentPrice = PositionsAggregate.GetCurrentPrice(marketPrice);

            // Superscript formatting also receives the market status summary, so the status
            // travels with the displayed price.
            return currentPrice.GetFormattedTextWithSuperscript(
                LabelStyle.PriceLargeType,
                marketStatusSummary: marketPrice.MarketStatusSummary);
        }

        /// <summary>
        /// Reports failure with a null price only when no aggregate was supplied; otherwise it
        /// returns the aggregate's open price.
        /// </summary>
        protected override bool TryGetPrice(out IFormattedDecimal price)
        {
            if (PositionsAggregate == null)
            {
                price = null;

                return false;
            }

            price = PositionsAggregate.OpenPrice;
            return true;
        }
    }
}
