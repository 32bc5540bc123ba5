/*
 * Holds the Assembly objects for the trade ticket application, contracts and infrastructure
 * layers, each taken from a type compiled into that assembly.
 */
using SOLRIRO.TradeTicketV2.Application.ViewModels;
using System.Reflection;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;

namespace SOLRIRO.TradeTicketV2.Infrastructure.Configuration;

public static class TradeTicketV2ModuleAssemblies
{
    public static readonly Assembly Application = typeof(CashEquityTradeTicketViewModel).Assembly;
    public static readonly Assembly Contracts = typeof(IClosePositionV2Action).Assembly;
    public static readonly Assembly Infrastructure = typeof(TradeTicketV2ModuleAssemblies).Assembly;
}
