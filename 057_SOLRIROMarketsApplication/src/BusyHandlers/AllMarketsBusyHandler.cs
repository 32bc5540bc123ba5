using FenvaRex.Mobile.Core.Models.BusyHandlers;

namespace SOLRIRO.Markets.Application.BusyHandlers;

/// <summary>
/// Adds no members to BusyHandlerBase, so only its type sets it apart.
/// </summary>
public class AllMarketsBusyHandler : BusyHandlerBase
{
}
