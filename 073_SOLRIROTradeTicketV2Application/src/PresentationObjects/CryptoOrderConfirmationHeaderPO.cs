/*
 * Immutable header data for a crypto order confirmation: order ID, trading account code, and a
 * last-changed timestamp. The timestamp is turned into display text once, in the constructor.
 */
using System.Globalization;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Base;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects
{
    public class CryptoOrderConfirmationHeaderPO : POBase, ICryptoOrderConfirmationHeaderPO
    {
        public CryptoOrderConfirmationHeaderPO(string orderId, System.DateTime lastChangedDateTimeUtc,
            string currentTradingAccountCode, bool use12HourFormat)
        {
            // Formatted with the UI culture current at construction and the chosen 12- or 24-hour
            // clock. Later culture changes do not reformat it.
            LastChangedDateTime = lastChangedDateTimeUtc
                .ToLocalGeneralShortDate(use12HourFormat, CultureInfo.CurrentUICulture);
            OrderId = orderId;
            CurrentTradingAccountCode = currentTradingAccountCode;
        }

        public string LastChangedDateTime { get; }
        
        public string OrderId { get; }
        
        public string CurrentTradingAccountCode { get; }
    }
}
