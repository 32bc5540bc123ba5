namespace FenvaRex.Domain.Enums;

/// <summary>Unit of a knockout distance or increment; the names and numbers are the API's (mapped by name).</summary>
public enum KnockoutDistanceUnits
{
    Undefined = 0,
    Points = 1,
}
