/*
 * Three app pages; their values run from 0 to 2 in declaration order.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum AppPage
    {
        ShareRecommendation,
        Orders,
        Positions,
    }
}
