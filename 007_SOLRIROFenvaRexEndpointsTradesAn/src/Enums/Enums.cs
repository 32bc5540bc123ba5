/*
 * Defines the numeric codes and names used in order requests and responses. Several enums give
 * extra names to an existing value, so one number can carry several names and a name lookup
 * accepts each spelling.
 */
namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums
{
    /// <summary>
    /// Success is 0 and Failure is 1, and every other name aliases one of them. Enum.ToString on an
    /// aliased value may return any of its names, so compare by value.
    /// </summary>
    public enum PlaceOrderStatus
    {
        Success,
        Failure,
        Succeeded = Success,
        OrderAccepted = Success,
        Failed = Failure,
        Rejected = Failure,
        GeneralError = Failure,
        FatalError = Failure,
        Error = Failure
    }


    public enum OrderType
    {
        Error = 0,
        Trade = 1,
        Stop = 2,
        Limit = 3,
        Balance = 4,
        Market = Trade,
        TS = Trade
    }

    /// <summary>
    /// Components and DEFAULT take 5 and 6 from their position after Balance = 4. The lower-case
    /// and upper-case aliases let case-sensitive lookups such as Enum.Parse accept those spellings.
    /// </summary>
    public enum OrderV2Type
    {
        Error = 0,
        Market = 1,
        Stop = 2,
        Limit = 3,
        Balance = 4,
        Components,
        DEFAULT,
        market = Market,
        LIMIT = Limit,
        STOP = Stop,
        stop = Stop,
        limit = Limit,
        TradeQuantity = Market,
        StopOrderRequest = Stop,
        LimitOrderRequest = Limit
    }

    public enum OrderDirectionType
    {
        NotSpecified = 0,
        Buy = 1,
        Sell = 2
    }

    public enum OrderExpiryType
    {
        Unknown = 0,
        GTT = 1,
        GTC = 2,
        GFD = 3,
        GoodForDay = GFD
    }

    public enum OrderLevelBasisType
    {
        NotSpecified = 0,
        Points = 1,
        Percentage = 2,
        Cash = 3,
        TrailingDistance = 4,
        Knockout =5
    }

    /// <summary>
    /// No member has the value 7, so a 7 from the server casts to an unnamed OrderStatus.
    /// </summary>
    public enum OrderStatus
    {
        Pending = 1,
        Accepted = 2,
        Open = 3,
        Cancelled = 4,
        Rejected = 5,
        Suspended = 6,
        YellowCard = 8,
        Closed = 9,
        RedCard = 10,
        Triggered = 11
    }

    public enum PositionDirection
    {
        Unspecified = 0,
        Long,
        Short
    }

    /// <summary>
    /// Members have no explicit values, so they run from Tolerance = 0 to ToleranceClassic = 8, and
    /// inserting or reordering one shifts the numbers of all later members.
    /// </summary>
    public enum ExecutionPolicyType
    {
        Tolerance,
        MarketOrder,
        LimitFillOrKill,
        ToleranceOrCancel,
        Confirmation,
        Balance,
        RequestForQuote,
        TradeAgainstQuote,
        ToleranceClassic
    }

    public enum OrderApplicability
    {
        GoodTillDate = 1,
        GoodTillCancelled = 2,
        GoodForDay = 3
    }

    public enum PositionMethod
    {
        LongOrShortOnly = 1,
        LongAndShort = 2
    }

    public enum ExecutionVenueRequestType
    {
        PlaceOrder = 1,
        TriggerOrder = 2,
        AmendOrder = 3,
        AmendPosition = 4,
        RollPosition = 5,
        CancelOrder = 6,
        SettlePosition = 7,
        HedgePosition = 8,
        CancelPosition = 9,
        ApproveOrder = 10,
        RejectOrder = 11,
        FillOrder = 12,
        ResetOrder = 13,
        RefreshBalance = 15,
        AmendBalance = 16,
        Hydrate = 17,
        ApproveQuote = 18,
        RejectQuote = 19,
        RepairOrder = 20
    }

    public enum FillPositionActionType
    {
        Open = 1,
        PartClose = 2,
        FullClose = 3
    }
}
