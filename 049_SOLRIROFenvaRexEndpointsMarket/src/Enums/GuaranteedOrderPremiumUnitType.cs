namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum GuaranteedOrderPremiumUnitType
{
    /// <summary>
    /// UndefinedThe default value 
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// MultipleOfQuantity A multiple of the quantity.
    /// </summary>
    MultipleOfQuantity = 1,

    /// <summary>
    /// PercentOfConsideration A percentage of the consideration.
    /// </summary>
    PercentOfConsideration = 2
}
