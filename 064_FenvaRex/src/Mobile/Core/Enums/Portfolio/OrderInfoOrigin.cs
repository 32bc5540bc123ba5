/*
 * Origins of order info, ranging from new or closed trades and DMA triggers to order and position
 * screens.
 */
using System.Xml.Serialization;

namespace FenvaRex.Mobile.Core.Enums.Portfolio;

public enum OrderInfoOrigin
{
    NewTrade,
    TradePartiallyClosed,
    TradeFullyClosed,
    TradeFullyClosedWithNewOpened,
    DMATrade,
    DMATradeClosed,
    NewOrder,
    PositionDetails,
    /// <summary>
    /// XmlSerializer reads and writes this member as "PositionDetailsv2" instead of its C# name.
    /// </summary>
    [XmlEnum(Name = "PositionDetailsv2")]
    PositionDetailsV2,
    Position,
    OpenOrders,
    Order,
    Trade,
    ClosePosition,
    CloseOrder,
    UpdateOrder,
    TriggerDMAOrder,
    TriggerDMAPosition
}
