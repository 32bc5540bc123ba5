/*
 * Names a chart-parameter update action as its own IGuardedAction type, adding no members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces
{
    public interface IUpdateChartParameterStateAction : IGuardedAction
    {
    }
}
