namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum CommissionRateUnits
{
    /// <summary>
    /// Default value. Commission rate unit is either not defined or unknown.
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Minimum commission rate for equities.
    /// </summary>
    MinimumCommissionForEquities = 11,

    /// <summary>
    /// Commission rate for equities expressed in basis points.
    /// </summary>
    EquitiesCommissionRateInBasisPoints = 12,

    /// <summary>
    /// Commission rate for indices.
    /// </summary>
    CommissionForIndices = 17,

    /// <summary>
    /// Commission rate for equities expressed in cents per share.
    /// </summary>
    EquitiesCommissionRateInCentsPerShare = 23
}
