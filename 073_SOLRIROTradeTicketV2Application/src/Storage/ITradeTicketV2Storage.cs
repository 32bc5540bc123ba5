/*
 * Stores the chosen market order quantity type and a map from integer market id to the last cash
 * equity tab.
 */
#region

using System.Collections.Generic;
using FenvaRex.Domain.Models.Enums;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.Storage
{
    public interface ITradeTicketV2Storage
    {
        MarketOrderQuantityType MarketOrderQuantityType { get; set; }
        Dictionary<int, string> MarketIdToCashEquityLastTab { get; set; }
    }
}
