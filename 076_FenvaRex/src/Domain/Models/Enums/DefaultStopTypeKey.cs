/*
 * The same three names are alias members of StopLossType.
 */
namespace FenvaRex.Domain.Models.Enums;

public enum DefaultStopTypeKey
{
    GSLP,
    STPL,
    TSLP
}
