/*
 * Each call to Create returns a new ClosePositionValidator built with the localization provider
 * kept by the base factory. No validator instance is cached or shared between callers.
 */
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Validators.ClosePosition;
using SOLRIRO.FenvaRex.Common;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Factories.Validators
{
    [ManualIoCRegistration]
    [SingleInstanceIoCRegistration]
    public class ClosePositionValidatorFactory : ValidatorFactory, IClosePositionValidatorFactory
    {
        public ClosePositionValidatorFactory(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

        public IValidator Create() => new ClosePositionValidator(LocalizationProvider);
    }
}
