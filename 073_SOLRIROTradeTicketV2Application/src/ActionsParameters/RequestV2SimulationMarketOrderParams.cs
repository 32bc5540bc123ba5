/*
 * Simulation parameters for a market order, adding nothing to the shared base values beyond a
 * public constructor.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class RequestV2SimulationMarketOrderParams : RequestV2SimulationActionParams
{
	public RequestV2SimulationMarketOrderParams(IMarket market, Direction direction, decimal? quantity,
		Guid transactionId) : base(market, direction, quantity, transactionId)
	{
	}
}
