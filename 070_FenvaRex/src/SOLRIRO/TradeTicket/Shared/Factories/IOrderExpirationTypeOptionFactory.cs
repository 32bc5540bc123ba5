/*
 * Builds order expiration-type options for a trade ticket from an order applicability and a title
 * resource key.
 */
using System;
using System.Collections.Generic;

using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace SOLRIRO.TradeTicket.Shared.Factories
{
    public interface IOrderExpirationTypeOptionFactory
    {
        IOrderExpirationTypeOption CreateWithCancelledAndTimeOptions(OrderApplicability orderApplicability, string orderExpiryOptionsTitleKey, DateTime? expiryDateTimeUtc = null, bool isNewOrder = false, bool isDMA = false);

        /// <summary>
        /// This variant also accepts an optional cap on days to expiry and per-applicability footer
        /// note keys; every optional argument defaults to null or false.
        /// </summary>
        IOrderExpirationTypeOption CreateWithCancelledAndDayAndTimeOptions(OrderApplicability orderApplicability, string orderExpiryOptionsTitleKey, DateTime? expiryDateTimeUtc = null, bool isNewOrder = false, bool isDMA = false, int? maximumDaysToExpiry = null, Dictionary<OrderApplicability, string> footerNoteKeys = null);
    }
}
