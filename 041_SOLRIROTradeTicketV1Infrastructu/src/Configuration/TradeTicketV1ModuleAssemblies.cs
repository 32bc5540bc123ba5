/*
 * Holds the application, contracts and infrastructure assemblies of the trade ticket V1 module,
 * each found through the Assembly property of one type it contains.
 */
using System.Reflection;
using FenvaRex.Mobile.Core.ViewModels.Positions;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;

namespace SOLRIRO.TradeTicketV1.Infrastructure.Configuration;

public static class TradeTicketV1ModuleAssemblies
{
    public static readonly Assembly Application = typeof(ClosePositionViewModel).Assembly;
    public static readonly Assembly Contracts = typeof(ICloseSameDirectionPositionsAction).Assembly;
    public static readonly Assembly Infrastructure = typeof(TradeTicketV1ModuleAssemblies).Assembly;
}
