/*
 * Constant whose value equals its own name, via nameof.
 */
namespace FenvaRex.Domain.Constants
{
    public static class InterestingItems
    {
        public const string KOMarginSimulation = nameof(KOMarginSimulation);
    }
}
