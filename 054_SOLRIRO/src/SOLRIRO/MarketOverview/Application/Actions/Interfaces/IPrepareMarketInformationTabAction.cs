/*
 * Declares a guarded action taking an IMarket and producing a string result.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.MarketOverview.Application.Actions.Interfaces;

public interface IPrepareMarketInformationTabAction : IGuardedResultAction<IMarket, string>
{
}
