/*
 * Command contract with an untyped object data context; it adds no members.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    public interface IAddFundsCommandBuilder : IAsyncGuardedDataContextCommandBuilder<object>
    {
    }
}
