/*
 * Executed-trade history entry. It holds a long order id, a direction and a non-nullable original
 * quantity. Price, realised P&L and its currency, commissions, tax, spread cost and fill action
 * type are all optional, alongside execution and change times.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;


namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITradeHistory : IKnockoutTransactionHolder, IMarketHolder
    {
        long OrderId { get; }
        
        int? CurrencyId { get; }

        Direction Direction { get; }
        
        decimal OriginalQuantity { get; }
        
        decimal? Price { get; }
        
        decimal? RealisedPnl { get; }
        
        string RealisedPnlCurrency { get; }

        DateTime? ExecutedDateTimeUtc { get; }
        
        DateTime? LastChangedDateTimeUtc { get; }
        
        decimal? Commissions { get; }
        
        decimal? Tax { get; }
        
        decimal? SpreadCost { get; }

        FillPositionActionType? FillActionType { get; }
    }
}
