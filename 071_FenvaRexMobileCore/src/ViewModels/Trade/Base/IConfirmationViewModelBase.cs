/*
 * Common contract for trade confirmation screens. It joins order info, portfolio results, chart
 * hosting, dirty state and refresh support. Its ITransactionSummaryPOOwnerBase type argument is
 * ITradeOrderSummaryPO, the type that CreateForTrade and CreateForOrder return.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Base;

public interface IConfirmationViewModelBase :
    ITransactionConfirmationViewModel,
    IBasicOrderViewModel,
    IBasicOrderInfo,
    IPortfolioResultsScreen,
    IChartContainerViewModelBase,
    IDirtyStateOwner,
    IRefreshable,
    IAdvancedTicketStateHolder,
    ITransactionSummaryPOOwnerBase<ITradeOrderSummaryPO>
{
    Direction Direction { get; }
    IMarketPO MarketPO { get; }
    /// <summary>
    /// Typed as IPOBase, so one collection can hold any presentation object derived from it.
    /// </summary>
    FenvaRex.Mobile.Core.Common.Interfaces.ICiObservableCollection<IPOBase> TransactionConfirmationItems { get; }
    IMvxCommand DoneCommand { get; }
    IMvxCommand ViewTransactionResultsCommand { get; }
    bool ShowTakeProfitStopLossOption { get; }
}
