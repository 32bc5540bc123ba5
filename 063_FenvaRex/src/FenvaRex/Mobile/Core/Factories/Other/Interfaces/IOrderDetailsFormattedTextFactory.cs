/*
 * Builds the formatted description text for an order from its transaction details, with the order
 * type passed in as a separate argument.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Mobile.Core.Factories.Other.Interfaces
{
    public interface IOrderDetailsFormattedTextFactory
    {
        FormattedText GetOrderDescription(ITransactionDetails transactionDetails, OrderV2Type orderType);
    }
}
