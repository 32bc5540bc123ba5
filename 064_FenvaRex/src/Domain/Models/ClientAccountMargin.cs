/*
 * Keeps the latest account margin figures and reports which ones changed. Each Update first
 * snapshots the current state into LastValue, then assigns every figure in the given currency. It
 * raises PropertyChanged only for figures whose amount or currency differs from the snapshot.
 * Money figures start as Money.Empty, so the first update compares against those.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class ClientAccountMargin : IMargin
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Money NetEquity { get; private set; } = Money.Empty;
        public Money OpenTradeEquity { get; private set; } = Money.Empty;
        public Money Cash { get; private set; } = Money.Empty;
        public Money Margin { get; private set; } = Money.Empty;
        public decimal MarginIndicator { get; private set; }
        public Money TradeableFunds { get; private set; } = Money.Empty;
        public Money TradingResource { get; private set; } = Money.Empty;
        public Money TotalMarginRequirement { get; private set; } = Money.Empty;
        public Money Consideration { get; private set; } = Money.Empty;
        public Money CryptoPnl { get; private set; } = Money.Empty;
        public Money CryptoValue { get; private set; } = Money.Empty;
        /// <summary>
        /// Previous state, null until the first Update; the snapshot's own LastValue is cleared, so
        /// history is only one level deep.
        /// </summary>
        public IMargin LastValue { get; private set; }


        public void Update(ICurrency currency, decimal netEquity, decimal openTradeEquity, decimal cash, decimal margin, decimal marginIndicator,
            decimal tradeableFunds, decimal tradingResource, decimal totalMarginRequirement, decimal physicalConsideration, decimal physicalOpenTradeEquity)
        {
            // MemberwiseClone runs before any assignment, so the copy holds the old figures that
            // each new value is compared against.
            var last = (ClientAccountMargin)MemberwiseClone();
            last.LastValue = null;
            // Clearing the copied event means the snapshot holds no subscribers and raises nothing
            // to them.
            last.PropertyChanged = null;
            LastValue = last;
            // Each line assigns the new value first, then compares it with the snapshot, so a
            // handler running for an earlier figure already sees the earlier new values.
            Set(NetEquity = new Money(netEquity, currency), LastValue.NetEquity, nameof(NetEquity));
            Set(OpenTradeEquity = new Money(openTradeEquity, currency), LastValue.OpenTradeEquity, nameof(OpenTradeEquity));
            Set(Cash = new Money(cash, currency), LastValue.Cash, nameof(Cash));
            // nameof(IMargin.Margin) yields the same "Margin" name as the class property.
            Set(Margin = new Money(margin, currency), LastValue.Margin, nameof(IMargin.Margin));
            Set(TradeableFunds = new Money(tradeableFunds, currency), LastValue.TradeableFunds, nameof(TradeableFunds));
            Set(TradingResource = new Money(tradingResource, currency), LastValue.TradingResource, nameof(TradingResource));
            Set(TotalMarginRequirement = new Money(totalMarginRequirement, currency), LastValue.TotalMarginRequirement, nameof(TotalMarginRequirement));
            Set(Consideration = new Money(physicalConsideration, currency), LastValue.Consideration, nameof(Consideration));
            Set(CryptoValue = new Money(physicalConsideration, currency), LastValue.CryptoValue, nameof(CryptoValue));
            Set(CryptoPnl = new Money(physicalOpenTradeEquity, currency), LastValue.CryptoPnl, nameof(CryptoPnl));
            // MarginIndicator is a plain decimal, so it is compared directly rather than through
            // Set.
            MarginIndicator = marginIndicator;
            if (LastValue.MarginIndicator != marginIndicator)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MarginIndicator)));
        }

        private void Set(Money value, Money last, string name)
        {
            // A currency change alone counts as a change, even when the amount is equal.
            if (value.Value != last.Value || value.Currency != last.Currency)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
