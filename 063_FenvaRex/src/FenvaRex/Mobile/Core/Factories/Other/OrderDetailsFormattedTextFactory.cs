/*
 * Builds an order-description line as formatted text from these parts: the order type label, the
 * stop/limit label or a localized fallback, the quantity and the price. Empty parts are dropped.
 * The first remaining part carries the order direction as style state, and every later part is
 * preceded by a space.
 */
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Factories.Other.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Mobile.Core.Factories.Other
{
    public class OrderDetailsFormattedTextFactory : IOrderDetailsFormattedTextFactory
    {
        private readonly ILocalizationProvider _localizationProvider;

        public OrderDetailsFormattedTextFactory(ILocalizationProvider localizationProvider)
        {
            _localizationProvider = localizationProvider;
        }

        public FormattedText GetOrderDescription(ITransactionDetails transactionDetails, OrderV2Type orderType)
        {
            // A null stop/limit label falls back to the localization entry keyed by
            // orderType.ToString(). A null quantity or price gives null, which is filtered out
            // together with empty strings.
            var parts = new[]
            {
                transactionDetails.OrderTypeLabel,
                transactionDetails.OrderStopLimitTypeLabel ?? _localizationProvider[orderType.ToString()],
                transactionDetails.Quantity?.FormattedValue,
                transactionDetails.Price?.FormattedValue,
            }.Where(part => !string.IsNullOrEmpty(part));

            // The index counts only parts that survive the filter, so an empty OrderTypeLabel
            // moves the direction state onto the next part. For example, ["Limit", "10", "1.25"]
            // yields five pieces: Limit, space, 10, space, 1.25.
            return new FormattedText(parts
                .SelectMany((part, index) => index == 0
                    ? new IStyledTextBase[] { StyledTextFactory.Create(part, LabelStyle.OrderTypeOrDirection, transactionDetails.OrderDirection) }
                    : new IStyledTextBase[] { StyledTextFactory.Space, StyledTextFactory.Create(part, LabelStyle.OrderTypeOrDirection) })
                .ToArray());
        }
    }
}
