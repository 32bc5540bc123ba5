/*
 * FluentValidation rules for closing part or all of a position. The quantity to close must be
 * present and must not exceed the aggregate's quantity. For one-direction aggregates it must also
 * be above zero. Every failure message comes from the localization provider passed to the
 * constructor.
 */
using System;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FluentValidation;
using MvvmCross;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace FenvaRex.Mobile.Core.Validators.ClosePosition
{
    public class ClosePositionValidator : AbstractValidator<IClosePositionProperties>
    {
        public ClosePositionValidator(ILocalizationProvider localizationProvider)
        {
            // The provider is checked before any rule is built, because every rule's message reads
            // from it.
            if (localizationProvider == null)
            {
                throw CiException<ArgumentNullException>.WithParameterName(nameof(localizationProvider));
            }

            CreateRuleSet(localizationProvider);
        }

        private void CreateRuleSet(ILocalizationProvider localizationProvider)
        {
            RuleFor(x => x.QuantityToClose)
                .NotNull()
                .WithMessage(_ => localizationProvider["ClosePositionQuantityEmpty"]);

            RuleFor(x => x.QuantityToClose)
                .LessThanOrEqualTo(x => x.PositionsAggregate.Quantity.Value)
                .WithMessage(x => localizationProvider.GetText("ClosePositionQuantityTooHighFormat", x.PositionsAggregate.Quantity.FormattedValue));

            // The zero check runs only when a quantity is given and the aggregate is
            // one-direction. For other aggregates these rules do not reject zero or negative
            // values.
            When(x => x.QuantityToClose.HasValue && x.PositionsAggregate.IsOneDirection, () =>
            {
                RuleFor(x => x.QuantityToClose.Value)
                    .GreaterThan(0)
                    .WithMessage(localizationProvider["ClosePositionQuantityHigherThanZero"]);
            });
        }
    }
}
