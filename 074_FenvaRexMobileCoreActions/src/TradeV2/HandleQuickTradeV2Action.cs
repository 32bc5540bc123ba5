using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.TradeTicketV2.Contracts.Actions.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.TradeV2
{
    public class HandleQuickTradeV2Action : GuardedAction<ITradeParameters>, IHandleQuickTradeV2Action
    {
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IPlaceQuickTradeV2Action _placeQuickTradeV2Action;
        private ITradeParameters _tradeParameters;

        public HandleQuickTradeV2Action(
            ILocalizationProvider localizationProvider,
            IPlaceQuickTradeV2Action placeQuickTradeV2Action)
        {
        }
    }
}
