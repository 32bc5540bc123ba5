using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    /// <summary>A trade or order request: what is bought or sold, with its attached stop and knockout requests.</summary>
    public interface ITransactionRequest : IMarketHolder
    {
        Direction Direction { get; }

        decimal Quantity { get; }

        IStopRequest StopRequest { get; }

        IStopRequest KnockoutRequest { get; }
    }
}
