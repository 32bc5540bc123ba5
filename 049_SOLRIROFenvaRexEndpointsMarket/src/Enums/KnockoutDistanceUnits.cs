namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum KnockoutDistanceUnits
{
    /// <summary>
    /// Default value. The distance measurement unit is either not defined or unknown.
    /// </summary>
    Undefined = 0,
    /// The distance is measured in points.
    Points = 1
}
