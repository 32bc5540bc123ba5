/*
 * Chooses a stop-loss validator from the transaction mode. The two order modes get an on-order
 * validator. The normal and advanced trade modes, plus New and Edit, get an on-trade validator
 * that is also handed the mode. Any other mode throws. The stop-loss properties are passed on as a
 * delegate and are not read here.
 */
using System;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Validators;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Interfaces.Validators;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Exceptions;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Factories.Validators
{
    [SingleInstanceIoCRegistration(false)]
    public class StopLossValidatorFactory : ValidatorFactory, IStopLossValidatorFactory
    {
        public StopLossValidatorFactory(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

        public IValidator Create(TransactionMode mode, Func<IStopLossProperties> stopLossProperties)
        {
            // Order modes are checked first; none of them appears in the trade list, so the order
            // of the checks does not change the outcome.
            if (mode.IsOneOf(TransactionMode.NormalOrder, TransactionMode.AdvancedOrder))
            {
                return new StopLossOnOrderValidator(stopLossProperties, LocalizationProvider);
            }

            if (mode.IsOneOf(TransactionMode.NormalTrade, TransactionMode.AdvancedTrade, TransactionMode.New, TransactionMode.Edit)) 
            {
                // Four modes share this branch, so only the trade-side validator receives the mode
                // to tell them apart.
                return new StopLossOnTradeValidator(stopLossProperties, LocalizationProvider, mode);
            }

            // Thrown for any mode in neither list, with the exception naming the mode parameter.
            throw CiException<ArgumentOutOfRangeException>.WithParameterName(nameof(mode));
        }
    }
}
