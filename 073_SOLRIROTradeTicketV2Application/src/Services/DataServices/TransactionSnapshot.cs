using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Services.DataServices;

/// <summary>
/// Provides a read-only snapshot of the transaction model and market model as it was at the time of request.
/// </summary>
/// <param name="TransactionId">Id of the transaction that was requested.</param>
/// <param name="Market">A deep copy of the Market Model at the time of request, the original may have changed since then due to live data.</param>
public record TransactionSnapshot(Guid TransactionId, IMarket Market) : IMarketHolder;
