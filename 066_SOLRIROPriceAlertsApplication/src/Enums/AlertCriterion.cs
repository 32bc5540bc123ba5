/*
 * Comparison criterion for a price alert: at or above, or at or below.
 */
namespace SOLRIRO.PriceAlerts.Application.Enums;

public enum AlertCriterion
{
    AtOrAbove = 1,
    AtOrBelow = 2
}
