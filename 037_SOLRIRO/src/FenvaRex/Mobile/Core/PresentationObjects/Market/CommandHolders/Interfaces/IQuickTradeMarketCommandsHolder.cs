using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces
{
    public interface IQuickTradeMarketCommandsHolder : IMarketPOCommandsHolder
    {
        IQuickTradeWithDelayAction QuickTradeWithDelayAction { get; }
        IMvxAsyncCommand<IQuickTradeMarketPO> ChangeQuantityCommand { get; }
        IMvxAsyncCommand ShowNIGOMessageIfNeededCommand { get; }
    }
}
