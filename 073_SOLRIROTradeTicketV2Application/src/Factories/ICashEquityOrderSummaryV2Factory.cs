/*
 * Declares a factory for cash equity order summaries, built from cost parameters or with no input.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories;

public interface ICashEquityOrderSummaryV2Factory
{
    ICashEquityOrderSummaryV2 Create(ICreateCashEquityOrderSummaryV2ActionParameter parameter);

    ICashEquityOrderSummaryV2 Create();
}
