/*
 * Regular (0) or Quick (1) trade flow.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum TradeType
    {
        Regular,
        Quick
    }
}
