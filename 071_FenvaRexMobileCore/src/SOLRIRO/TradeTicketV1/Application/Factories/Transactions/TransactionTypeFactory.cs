/*
 * Decides which ticket action the parameters allow, or returns Disabled with a reason key.
 * Close-only markets are handled first. After that, segment and direction pick a helper, and any
 * other segment or direction gives Unknown. Short-only blocks buys and long-only blocks sells. For
 * immediate trades, this applies only when no position is held or hedging is selected.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.Transactions;
using SOLRIRO.TradeTicketV1.Application.Factories.Transactions.Interfaces;

namespace SOLRIRO.TradeTicketV1.Application.Factories.Transactions;

public class TransactionTypeFactory : ITransactionTypeFactory
{
    public TransactionType GetTransactionType(TransactionTypeParams param)
    {
        // This check runs before segment and direction, so close-only disables trades and orders
        // in both directions.
        if (param is { MarketStatus: MarketStatusSummary.CloseOnly })
            return new TransactionType.Disabled("MarketIsCloseOnly");

        return param.CurrentSegment switch
        {
            TransactionGeneralType.BetNow => param.Direction switch
            {
                Direction.Buy => GetBuyTradeType(param),
                Direction.Sell => GetSellTradeType(param),
                _ => new TransactionType.Unknown(),
            },

            TransactionGeneralType.Orders => param.Direction switch
            {
                Direction.Buy => GetBuyOrderType(param),
                Direction.Sell => GetSellOrderType(param),
                _ => new TransactionType.Unknown(),
            },

            _ => new TransactionType.Unknown(),
        };
    }

    private TransactionType GetBuyTradeType(TransactionTypeParams param) 
        => BuyDisabledOnShortOnlyMarket(param) 
            ? new TransactionType.Disabled("MarketIsShortOnly") 
            : new TransactionType.BuyTrade();
                
    /// <summary>
    /// Orders ignore positions and hedging, so short-only always disables buy orders.
    /// </summary>
    private TransactionType GetBuyOrderType(TransactionTypeParams param)
        => param.MarketStatus is MarketStatusSummary.ShortOnly
            ? new TransactionType.Disabled("MarketIsShortOnly")
            : new TransactionType.BuyOrder();
    
    private TransactionType GetSellOrderType(TransactionTypeParams param)
        => param.MarketStatus is MarketStatusSummary.LongOnly
            ? new TransactionType.Disabled("MarketIsLongOnly")
            : new TransactionType.SellOrder();

    private  TransactionType GetSellTradeType(TransactionTypeParams param)
    {
        // A knockout sell returns BuyTrade and skips the long-only check entirely.
        if (param.IsKnockout)
            return new TransactionType.BuyTrade();
        
        return SellDisabledOnLongOnlyMarket(param) 
            ? new TransactionType.Disabled("MarketIsLongOnly") 
            : new TransactionType.SellTrade();
    }

    /// <summary>
    /// With an open position and no hedge, selling stays allowed. For example, quantity 3 and hedge
    /// false gives false, so the result is SellTrade.
    /// </summary>
    private bool SellDisabledOnLongOnlyMarket(TransactionTypeParams param)
        => param is { MarketStatus: MarketStatusSummary.LongOnly } 
           && (param.PositionsQuantity == 0m || param.HedgeSelected);
    
    private bool BuyDisabledOnShortOnlyMarket(TransactionTypeParams param)
        => param is { MarketStatus: MarketStatusSummary.ShortOnly } 
           && (param.PositionsQuantity == 0m || param.HedgeSelected);
}
