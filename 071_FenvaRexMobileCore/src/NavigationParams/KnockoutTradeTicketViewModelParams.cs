/*
 * Immutable inputs for opening the knockout trade ticket: the market, the starting direction,
 * whether that direction may be changed, and a command for switching to another knockout market.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class KnockoutTradeTicketViewModelParams : IKnockoutTradeTicketViewModelParams
    {
        public KnockoutTradeTicketViewModelParams(IMvxAsyncCommand changeKnockoutMarketCommand, IMarket market, Direction direction, bool isDirectionReadOnly)
        {
            ChangeKnockoutMarketCommand = changeKnockoutMarketCommand;
            Market = market;
            Direction = direction;
            IsDirectionReadOnly = isDirectionReadOnly;
        }

        public IMvxAsyncCommand ChangeKnockoutMarketCommand { get; }
        public IMarket Market { get; }
        public Direction Direction { get; }

        /// <summary>
        /// When true, the ticket is expected to keep Direction fixed; this type only stores the
        /// flag.
        /// </summary>
        public bool IsDirectionReadOnly { get; }
    }
}
