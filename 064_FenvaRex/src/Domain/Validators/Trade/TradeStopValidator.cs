/*
 * Stop-distance check for open trades: it inherits the trade limit bound and only flips IsStop,
 * which reverses the allowed side and enables guaranteed-stop pricing.
 */
using System;
using FenvaRex.Domain.Interfaces.Validators;

namespace FenvaRex.Domain.Validators.Trade
{
    public class TradeStopValidator<T> : TradeLimitValidator<T> where T : IStopLimitProperties
    {
        public TradeStopValidator(Func<T> propertiesFunc, Func<string> tooLowMessage, Func<string> tooHighMessage, Func<string> zeroMessage)
            : base(propertiesFunc, tooLowMessage, tooHighMessage, zeroMessage)
        {
        }

        protected override bool IsStop => true;
    }
}
