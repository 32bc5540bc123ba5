/*
 * Contract for building a presentation object for a market, returned only as the base IPOBase type
 * rather than a concrete class.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Libs.Miscellaneous.Attributes;

namespace SOLRIRO.PriceAlerts.Contracts.Factories;

public interface IPriceAlertsPOFactory
{
    /// <summary>
    /// Callers get only IPOBase members unless they cast to a concrete type.
    /// </summary>
    [ModularMonolithMigrationWorkaroundAttribute("The return type has been changed to avoid moving additional dependencies (and share internal PO classes) to Contracts project. Especially we do not use concrete class directly.")]
    IPOBase Create(IMarket market);
}
