/*
 * Extends the transaction presentation contract, and the subscriber contract, for a single
 * position: opening price, profit-and-loss text, the underlying position, list-placement flags,
 * visibility and corporate-action flags, and a formatted market name. Its MvvmCross commands all
 * have setters, so whoever owns the item can assign handlers after creation.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using MvvmCross.Commands;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface IPositionPO : ITransactionPO, ISubscriber
    {
        IFormattedDecimal OpenPrice { get; }

        ProfitAndLossFormattedText ProfitAndLoss { get; }

        IPosition Position { get; }

        bool IsLastPosition { get; set; }

        bool IsSinglePosition { get; set; }

        bool IsTakeProfitAndStopLossVisible { get; }

        bool HasCorporateAction { get; }

        IMvxCommand<IPositionBase> OpenClosePositionCommand { get; set; }

        IMvxAsyncCommand<IPositionBase> QuickClosePositionCommand { get; set; }

        IMvxCommand<IMarket> OpenMoreMenuCommand { get; set; }

        IMvxCommand SwipeStartedCommand { get; set; }

        IMvxCommand<IPositionPO> EditPositionCommand { get; set; }

        FormattedText FormattedTextMarketName { get; }

        /// <summary>
        /// These take a text key, not display text, for the short limit and stop labels.
        /// </summary>
        void SetLimitShortTextKey(string key);

        void SetStopShortTextKey(string key);
    }
}
