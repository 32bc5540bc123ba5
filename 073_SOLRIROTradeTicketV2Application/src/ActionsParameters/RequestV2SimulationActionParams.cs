/*
 * Abstract base holding the market, direction, optional quantity and transaction id shared by the
 * order simulation parameters. Values are set once in the protected constructor and exposed
 * read-only.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public abstract class RequestV2SimulationActionParams : IRequestV2SimulationActionParams
{
	protected RequestV2SimulationActionParams(IMarket market, Direction direction, decimal? quantity,
		Guid transactionId)
	{
		Market = market;
		Direction = direction;
		Quantity = quantity;
		TransactionId = transactionId;
	}

	public IMarket Market { get; }

	public Direction Direction { get; }

	/// <summary>
	/// Null is accepted here, and the constructor performs no validation on any argument.
	/// </summary>
	public decimal? Quantity { get; }

	public Guid TransactionId { get; }
}
