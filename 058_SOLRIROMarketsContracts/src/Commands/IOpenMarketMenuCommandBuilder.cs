/*
 * Declares a memberless async guarded command builder taking an IMarket;
 * OpenMarketMenuCommandBuilder implements it.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace SOLRIRO.Markets.Contracts.Commands;

public interface IOpenMarketMenuCommandBuilder : IAsyncGuardedCommandBuilder<IMarket>
{
}
