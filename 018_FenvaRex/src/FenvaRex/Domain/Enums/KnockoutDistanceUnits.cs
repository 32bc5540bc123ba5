/*
 * Units for a knockout distance, with Undefined as the zero default.
 */
namespace FenvaRex.Domain.Enums
{
    public enum KnockoutDistanceUnits
    {
        Undefined = 0,
        Points = 1,
    }
}
