/*
 * Produces validators for quick-trade properties.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Factories.Validators.Abstractions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Validators;
using FluentValidation;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Factories.Validators
{
    [SingleInstanceIoCRegistration(false)]
    public class QuickTradeValidatorFactory : ValidatorFactory, IValidatorFactory<IQuickTradeProperties>
    {
        public QuickTradeValidatorFactory(ILocalizationProvider localizationProvider) : base(localizationProvider) { }

        /// <summary>
        /// Each call returns a new QuickTradeValidator built with the inherited localization
        /// provider. The properties argument plays no part in its construction.
        /// </summary>
        public IValidator Create(IQuickTradeProperties properties) => new QuickTradeValidator(LocalizationProvider);
    }
}
