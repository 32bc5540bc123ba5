/*
 * Describes a market order ticket whose quantity type is chosen through the settable
 * CurrentSegment. The quantity input carries its own error, placeholder and hint text, plus its
 * decimal places.
 */
#region

using System.Collections.Generic;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

#endregion

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces
{
    public interface ITradeTicketMarketOrderPO: ITradeTicketOrderTypePOBase, IMarketStatusPresenter
    {
        MarketOrderQuantityType CurrentSegment { get; set; }
        string QuantityError { get; }
        int QuantityDecimalPlaces { get; }
        string QuantityPlaceholder { get; }
        string QuantityHint { get; }
        bool IsTradeByValueAvailable { get; }
        /// <summary>
        /// Keys are boxed System.Enum values, each mapped to a display string.
        /// </summary>
        Dictionary<System.Enum, string> MarketOrderQuantityTypeDictionary { get; }
    }
}
