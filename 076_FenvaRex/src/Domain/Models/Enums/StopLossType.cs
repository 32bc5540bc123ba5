/*
 * Three values; STPL, TSLP and GSLP alias Normal, Trailing and Guaranteed.
 */
namespace FenvaRex.Domain.Models.Enums;

public enum StopLossType
{
    Normal = 0,
    Trailing = 1,
    Guaranteed = 2,
    STPL = Normal,
    TSLP = Trailing,
    GSLP = Guaranteed,
}
