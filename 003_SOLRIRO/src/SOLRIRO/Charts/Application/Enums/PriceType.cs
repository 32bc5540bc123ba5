/*
 * Lists which quote a chart plots: the mid, bid or ask price.
 */
namespace SOLRIRO.Charts.Application.Enums
{
    public enum PriceType
    {
        Mid,
        Bid,
        Ask
    }
}
