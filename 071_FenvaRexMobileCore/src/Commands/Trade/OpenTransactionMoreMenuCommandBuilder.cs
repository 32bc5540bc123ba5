/*
 * Shows the trade ticket's more menu as an action sheet with a single option that toggles between
 * the simple and advanced ticket views. When chosen, it flips the view model flag and writes the
 * new value to the trade ticket storage. The title and option text are localised, and the sheet's
 * accessibility identifier is fixed.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.TradeTicketV1.Application.Storage;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    public class OpenTransactionMoreMenuCommandBuilder : AsyncGuardedDataContextCommandBuilder<ITradeTicketViewModelBase>,
        IOpenTransactionMoreMenuCommandBuilder
    {
        /// <summary>
        /// Id of the only option. The returned option's id is compared with it to detect the
        /// toggle.
        /// </summary>
        private const int AdvancedSimpleSwitchOption = 0;

        private readonly IDialogService _dialogService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly ITradeTicketV1Storage _tradeTicketV1Storage;

        public OpenTransactionMoreMenuCommandBuilder(IDialogService dialogService, ILocalizationProvider localizationProvider,
            ITradeTicketV1Storage tradeTicketV1Storage)
        {
            _dialogService = dialogService;
            _localizationProvider = localizationProvider;
            _tradeTicketV1Storage = tradeTicketV1Storage;
        }

        /// <summary>
        /// No busy messages are published while the sheet waits for the user.
        /// </summary>
        protected override bool ShouldNotifyAboutLongOperation => false;

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // The option names the view the user would move to. An advanced ticket shows
            // SwitchToSimpleView, and a simple ticket shows SwitchToAdvancedView.
            var switchTitle = _localizationProvider[DataContext.IsAdvancedTicket ? "SwitchToSimpleView" : "SwitchToAdvancedView"];
            var actionSheet = ActionSheetBuilder.Builder
                .AddTitle(_localizationProvider["TradeTicketMoreTitle"])
                .AddAccessibilityIdentifier("TradeTicketMoreMenuActionSheet")
                .AddOption(new ActionSheetOption(AdvancedSimpleSwitchOption, switchTitle, "defaultActionSheetTitleColor"))
                .Create();

            var option = await _dialogService.ShowActionSheet(actionSheet);
            // A null result makes option?.Id null, so the comparison fails and nothing changes.
            if (option?.Id == AdvancedSimpleSwitchOption)
            {
                // The flag is flipped first and then the flipped value is stored, so the storage
                // and the view model agree.
                DataContext.IsAdvancedTicket = !DataContext.IsAdvancedTicket;
                _tradeTicketV1Storage.AdvancedTradeTicketUser = DataContext.IsAdvancedTicket;
            }
        }
    }
}
