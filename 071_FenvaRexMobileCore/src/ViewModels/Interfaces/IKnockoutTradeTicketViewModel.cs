/*
 * Declares the knockout trade ticket view model. It has start, resume, pause and end hooks, a
 * paired market with up/down and open/close selection objects, knockout level selection with error
 * text and a change callback, and a command that changes the market.
 */
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IKnockoutTradeTicketViewModel : IViewModelBase<IKnockoutTradeTicketViewModelParams>, 
        IKnockoutLevelsListHolder
    {
        bool IsKnockoutLevelInitialized { get; set; }

        void ViewStart();

        void ViewResume();

        void ViewPause();

        void ViewEnd();
        IMarket PairedMarket { get; set; }
        KnockoutUpDownMarketSelectionPO KnockoutUpDownMarketSelectionPO { get; set; }
        KnockoutOpenClosePriceSelectionPO KnockoutOpenClosePriceSelectionPO { get; set; }
        IMvxCommand SelectKnockoutLevelCommand { get; }
        IMvxAsyncCommand ChangeKnockoutMarketCommand { get; }
        decimal KnockoutLevelMaxDecimalPlaces { get; }
        FormattedText TitleFormatted { get; }
        Action OnSelectedKnockoutLevelChanged { get; set; }
        string SelectedKnockoutLevelError { get; set; }
        /// <summary>
        /// Callers can await this source's Task until whatever sets it completes it with a bool.
        /// </summary>
        TaskCompletionSource<bool> PairedMarketLoadTaskCompletionSource { get; set; }
        Task ResetMarketForKnockoutMinDistance();
    }
}
