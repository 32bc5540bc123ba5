namespace FenvaRex.Domain.Models.Interfaces;

/// <summary>
/// Order summary data
/// </summary>
public interface IOrderSummaryV2
{
    /// <summary>
    /// Gets a value indicating whether data is empty.
    /// </summary>
    bool AreEmpty { get; }
}
