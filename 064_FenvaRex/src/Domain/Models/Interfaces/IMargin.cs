using System.ComponentModel;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IMargin : INotifyPropertyChanged
    {
        Money NetEquity { get; }

        Money OpenTradeEquity { get; }

        Money Cash { get; }

        /// <summary>The total margin of the open positions.</summary>
        Money Margin { get; }

        /// <summary>The margin indicator, a percentage.</summary>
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
