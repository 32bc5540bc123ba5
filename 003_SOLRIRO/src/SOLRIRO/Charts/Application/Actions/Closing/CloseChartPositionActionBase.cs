/*
 * Gives chart close actions two shared helpers: one publishes a snackbar through the messenger
 * that expires after five seconds, and the other maps a market status summary to allow or refuse,
 * with a localized reason.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Payloads.Snackbars;

namespace SOLRIRO.Charts.Application.Actions.Closing
{
    public abstract class CloseChartPositionActionBase<TDataContext, TCommandParameter> :
        GuardedDataContextResultAction<TDataContext, TCommandParameter, OrderOnChartClosingState> where TDataContext : class where TCommandParameter : class
    {
        protected void ShowSnackbarMessage(string key, string message)
        {
            var snackbarPayload = new SnackbarPayload
            {
                Key = key,
                Message = message,
                ExpiresIn = TimeSpan.FromSeconds(5)
            };

            Messenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
        }

        /// <summary>
        /// An empty message means closing is allowed, and any non-empty one is shown under the
        /// error key and refuses the close. For example, Suspended maps to the
        /// "QuickClosePositionCantBeClosed" text and the method returns false.
        /// </summary>
        protected bool DoesMarketAllowToClose(MarketStatusSummary statusSummary)
        {
            var message = GetMessageForMarketState(statusSummary);
            if (!string.IsNullOrEmpty(message))
            {
                ShowSnackbarMessage("QuickClosePositionMarketCloseError", message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Statuses not listed fall to the default and are refused with the same text as Suspended.
        /// If a localized entry came back empty, that status would pass as allowed.
        /// </summary>
        private string GetMessageForMarketState(MarketStatusSummary statusSummary)
        {
            switch (statusSummary)
            {
                case MarketStatusSummary.Open:
                case MarketStatusSummary.LimitedOpen:
                case MarketStatusSummary.OpenForTradingWithLimits:
                case MarketStatusSummary.ReduceOnly:
                    return string.Empty;
                case MarketStatusSummary.Closed:
                    return LocalizationProvider["QuickClosePositionMarketClosed"];
                case MarketStatusSummary.Suspended:
                case MarketStatusSummary.NotTraded:
                    return LocalizationProvider["QuickClosePositionCantBeClosed"];
                case MarketStatusSummary.OpenButPhoneOnly:
                    return LocalizationProvider["QuickClosePositionMarketPhoneOnly"];
                default:
                    return LocalizationProvider["QuickClosePositionCantBeClosed"];
            }
        }
    }
}
