using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade.Interfaces
{
    /// <summary>Builds the command that opens the web page where the user adds funds to the account.</summary>
    public interface IAddFundsCommandBuilder : IAsyncGuardedDataContextCommandBuilder<object>
    {
    }
}
