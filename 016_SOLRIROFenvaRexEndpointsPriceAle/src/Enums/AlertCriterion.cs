/*
 * Two alert conditions, numbered from 1, which leaves 0 unnamed.
 */
namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums
{
    public enum AlertCriterion
    {
        AtOrAbove = 1,
        AtOrBelow = 2
    }
}
