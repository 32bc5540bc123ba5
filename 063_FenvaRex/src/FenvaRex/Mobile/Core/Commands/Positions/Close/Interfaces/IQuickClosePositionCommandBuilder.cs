/*
 * Async guarded builder contract over IPositionBase, identical in shape to the crypto quick-close
 * contract.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close.Interfaces
{
    public interface IQuickClosePositionCommandBuilder : IAsyncGuardedCommandBuilder<IPositionBase>
    {
    }
}
