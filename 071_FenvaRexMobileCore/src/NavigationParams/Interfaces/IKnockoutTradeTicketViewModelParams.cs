/*
 * Declares the navigation input for a knockout trade ticket: the market, a direction that may be
 * read-only, and a command that changes the market.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface IKnockoutTradeTicketViewModelParams
    {
        public IMvxAsyncCommand ChangeKnockoutMarketCommand { get; }
        public IMarket Market { get; }
        public Direction Direction { get; }
        public bool IsDirectionReadOnly { get; }
    }
}
