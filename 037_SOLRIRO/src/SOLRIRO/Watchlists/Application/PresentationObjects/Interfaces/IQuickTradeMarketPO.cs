/*
 * Quick-trade row contract extending the watchlist market row with quote properties, a trade
 * quantity, a transaction state and the commands that move between its states.
 * RequestQuickTradeAction reads its flag, quantity, market and status, and sets its state and
 * direction.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Tabs.Interfaces;

namespace SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces
{
    public interface IQuickTradeMarketPO : IWatchlistMarketPO, IQuoteProperties
    {
        bool IsQuickTradingEnabled { get; set; }
        decimal Quantity { get; set; }
        string QuantityFormatted { get; }
        QuantityDisplayOptions QuantityDisplayOptions { get; }
        IMvxAsyncCommand ChangeQuantityCommand { get; }
        QuickTransactionState TransactionState { get; set; }
        IMvxCommand CancelCommand { get; }
        /// <summary>
        /// RequestQuickTradeAction runs this directly when the confirmation preference is false,
        /// skipping the Confirmation state.
        /// </summary>
        IMvxAsyncCommand SubmitCommand { get; }
        IMvxCommand DoneCommand { get; }
        IMvxCommand ShowNIGOMessageCommand { get; }
        FormattedText ConfirmationDirectionAndName { get; }
        FormattedText ConfirmationQuantityAndPrice { get; }
        FormattedText ResultDetailsText { get; }
        string TransactionResultTitle { get; }
        bool IsProcessing { get; }
        global::FenvaRex.Domain.Enums.Direction SelectedDirection { get; set; }
        FormattedText QuoteDirectionQuantityAndPrice { get; }
        decimal AdjustPriceValue { get; }
        /// <summary>
        /// Called by RequestQuickTradeAction at the start of every request, before it decides how
        /// to handle it.
        /// </summary>
        void CancelOtherRequests();
        void OnSuccessfulTransaction(decimal? price);
        void OnFailedTransaction(ITradeErrorPO error);
    }
}
