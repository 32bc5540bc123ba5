/*
 * Names the slots TasksMonitoringService keeps one task under; it has one member.
 */
namespace FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Enums
{
    public enum TaskMonitoringKey
    {
        Refresh_AllCachedMarkets
    }
}
