/*
 * FluentValidation property validator that checks a stop or limit price keeps a minimum distance
 * from a reference bound. IsValid accepts null and rejects zero. Otherwise it reads fresh
 * stop/limit properties, uses the direction and IsStop to decide whether the price must sit below
 * or above the bound, and asks the subclass for that bound through GetBound. On failure, the
 * chosen message becomes the whole error text.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FluentValidation;
using FluentValidation.Validators;

namespace FenvaRex.Domain.Validators.Base
{
    public abstract class PriceDistanceValidatorBase<T> : PropertyValidator<T, decimal?> where T : IStopLimitProperties
    {
        private const string MessageArgument = "DistanceMessage";
        /// <summary>
        /// All four delegates run at validation time, not at construction, so each check sees the
        /// current properties and message text.
        /// </summary>
        private readonly Func<T> _propertiesFunc;
        private readonly Func<string> _tooLowMessage;
        private readonly Func<string> _tooHighMessage;
        private readonly Func<string> _zeroMessage;

        protected PriceDistanceValidatorBase(Func<T> propertiesFunc, Func<string> tooLowMessage, Func<string> tooHighMessage, Func<string> zeroMessage)
        {
            _propertiesFunc = propertiesFunc;
            _tooLowMessage = tooLowMessage;
            _tooHighMessage = tooHighMessage;
            _zeroMessage = zeroMessage;
        }

        public override string Name => GetType().Name;

        protected abstract bool IsStop { get; }

        protected abstract decimal GetBound(T properties, bool below);

        public override bool IsValid(ValidationContext<T> context, decimal? value)
        {
            // A missing price passes here; requiring a value is left to other rules.
            if (value is not { } price)
            {
                return true;
            }

            string message = null;
            if (price == 0m)
            {
                message = _zeroMessage();
            }
            else
            {
                var properties = _propertiesFunc();
                // A Buy stop or a Sell limit must lie at or below the bound, and a Sell stop or a
                // Buy limit at or above it. For example, a Buy stop with bound 98 fails at 99 with
                // the too-high message and passes at 98.
                var below = (properties.Direction == Direction.Buy) == IsStop;
                var bound = GetBound(properties, below);
                if (below && price > bound)
                {
                    message = _tooHighMessage();
                }
                else if (!below && price < bound)
                {
                    message = _tooLowMessage();
                }
            }

            if (message == null)
            {
                return true;
            }

            // Filling the DistanceMessage argument makes the default template below render exactly
            // this message.
            context.MessageFormatter.AppendArgument(MessageArgument, message);
            return false;
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => "{" + MessageArgument + "}";
    }
}
