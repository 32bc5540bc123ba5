/*
 * Signature for tracking an order by direction, asset class, market, take-profit and stop-loss
 * flags; source defaults to null.
 */
using System;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    internal delegate void TrackOrderDelegate(Direction direction, String assetClass, String marketName, Boolean takeProfitSet, Boolean stopLossSet, String source = null);
}
