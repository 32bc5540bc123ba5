/*
 * Read-only account margin figures as Money plus a decimal indicator, with change notification and
 * the previous snapshot in LastValue.
 */
using System.ComponentModel;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IMargin : INotifyPropertyChanged
    {
        Money NetEquity { get; }

        Money OpenTradeEquity { get; }

        Money Cash { get; }

        Money Margin { get; }

        decimal MarginIndicator { get; }

        Money TradeableFunds { get; }

        Money TradingResource { get; }

        Money TotalMarginRequirement { get; }

        Money Consideration { get; }

        Money CryptoPnl { get; }

        Money CryptoValue { get; }

        IMargin LastValue { get; }
    }
}
