namespace FenvaRex.Domain.Constants;

/// <summary>Keys of the client's interesting items (server-side settings).</summary>
public static class InterestingItems
{
    public const string KOMarginSimulation = nameof(KOMarginSimulation);
}
