/*
 * Lists the kinds of trade operation failure, with None for success.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum TradeErrorType
    {
        None,
        DeletionFailed,
        UpdateFailed,
        SimulationFailed
    }
}
