/*
 * Describes the parameters for closing positions: position ids, an optional quantity, a messenger
 * message to rethrow, and IMarketHolder's members.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface IClosePositionsPrepareParams : IMarketHolder
    {
        IList<long> PositionToCloseIds { get; }
        decimal? QuantityToClose { get; }
        MvxMessage MessageToRethrow { get; }
    }
}
