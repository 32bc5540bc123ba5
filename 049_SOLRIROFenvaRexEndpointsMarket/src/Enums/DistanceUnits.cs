namespace SOLRIRO.FenvaRex.Endpoints.Market.Enums;

public enum DistanceUnits
{
    /// <summary>
    /// Default value. The distance measurement unit is either not defined or unknown.
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// The distance is measured as a percentage.
    /// </summary>
    Percentage = 26,

    /// <summary>
    /// The distance is measured in points.
    /// </summary>
    Points = 27
}
