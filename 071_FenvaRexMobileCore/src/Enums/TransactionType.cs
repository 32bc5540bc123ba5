/*
 * Transaction kinds as sealed records nested in one abstract record, so they are matched by type.
 * Only Disabled carries data, its ReasonKey, and records compare by value.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public abstract record TransactionType
    {
        public sealed record Unknown : TransactionType;

        public sealed record BuyTrade : TransactionType;

        public sealed record SellTrade : TransactionType;

        public sealed record BuyOrder : TransactionType;

        public sealed record SellOrder : TransactionType;

        public sealed record Disabled(string ReasonKey) : TransactionType;
    }
}
