/*
 * Pairs a source name with an ordered route of steps. HasEquivalentStep counts stepNumber from the
 * end of the route, so step 0 is the last step given.
 */
using System.Linq;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Models;

namespace FenvaRex.Mobile.Core.Services.LocalyticsServices.Routes;

public class RouteInfo
{
    public RouteInfo(string source, params Step[] route)
    {
        Source = source;
        Route = route;
    }

    public string Source { get; }
    public Step[] Route { get; }

    /// <summary>
    /// With Route A,B,C, step 0 compares C and step 2 compares A. Step 3 returns false from the
    /// length check before any indexing. Each call builds a fresh reversed copy.
    /// </summary>
    public bool HasEquivalentStep(int stepNumber, HistoryEntry historyEntry)
    {
        return Route.Length > stepNumber && this.GetReversedRoute()[stepNumber].IsEquivalent(historyEntry);
    }

    public override string ToString()
    {
        return Source + ": " + string.Join("->", Route.Select(x => x.ToString()));
    }

    private Step[] GetReversedRoute()
    {
        return Route.Reverse().ToArray();
    }
}
