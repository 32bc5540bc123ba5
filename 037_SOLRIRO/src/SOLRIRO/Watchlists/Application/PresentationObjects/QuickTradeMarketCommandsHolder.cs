using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Markets.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.PresentationObjects {
  public class QuickTradeMarketCommandsHolder: MarketPOCommandsHolderBase, IQuickTradeMarketCommandsHolder {
    private readonly IQuickTradeWithDelayAction _quickTradeWithDelayAction;
    private readonly IMvxAsyncCommand<IQuickTradeMarketPO> _changeQuantityCommand;
    private readonly IMvxAsyncCommand _showNIGOMessageIfNeededCommand;

    public QuickTradeMarketCommandsHolder(
      IOpenMarketMenuCommandBuilder openMarketMenuCommandBuilder
      , Func<IMarketTradeAction> marketTradeActionFactory
      , Func<INavigateToAddToWatchlistViewModelCommandBuilder> navigateToAddToWatchlistViewModelCommandBuilderFactory
    ) : base(openMarketMenuCommandBuilder, marketTradeActionFactory, navigateToAddToWatchlistViewModelCommandBuilderFactory) { }

    public IQuickTradeWithDelayAction QuickTradeWithDelayAction {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand<IQuickTradeMarketPO> ChangeQuantityCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public IMvxAsyncCommand ShowNIGOMessageIfNeededCommand {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }
  }
}
