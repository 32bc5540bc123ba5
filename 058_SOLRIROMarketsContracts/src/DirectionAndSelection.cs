/*
 * Three-valued choice of trade side, with None meaning nothing is selected.
 */
namespace SOLRIRO.Markets.Contracts;

public enum DirectionAndSelection
{
    Sell,
    Buy,
    None
}
