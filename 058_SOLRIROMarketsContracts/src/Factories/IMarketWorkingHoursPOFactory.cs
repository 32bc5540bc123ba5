/*
 * Creates the working hours presentation object for a given market.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Contracts.Factories;

public interface IMarketWorkingHoursPOFactory
{
    IMarketWorkingHoursPO Create(IMarket market);
}
