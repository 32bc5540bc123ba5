namespace FenvaRex.Mobile.Core.Enums
{
    /// <summary>What the trade ticket's main button does for the current segment, direction and market status.</summary>
    public abstract record TransactionType
    {
        public sealed record Unknown : TransactionType;

        public sealed record BuyTrade : TransactionType;

        public sealed record SellTrade : TransactionType;

        public sealed record BuyOrder : TransactionType;

        public sealed record SellOrder : TransactionType;

        /// <summary>The transaction is not allowed; <see cref="ReasonKey"/> is the localization key of the reason.</summary>
        public sealed record Disabled(string ReasonKey) : TransactionType;
    }
}
