/*
 * Shared base for the close-position command builders. It creates a validator when the data
 * context is attached and runs it in CanExecute. It also gives the close-failure exception handler
 * the ids of the positions being closed.
 */
using System.Linq;
using FluentValidation;
using FenvaRex.Mobile.Core.Commands.Base;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Mobile.Core.ExceptionHandlers.Positions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Positions;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    public abstract class ClosePositionsCommandBuilderBase : AsyncGuardedDataContextCommandBuilder<IClosePositionViewModel>
    {
        private readonly IClosePositionValidatorFactory _closePositionOrderValidatorFactory;

        private IValidator _validator;

        protected ClosePositionsCommandBuilderBase(IClosePositionValidatorFactory closePositionOrderValidatorFactory)
        {
            _closePositionOrderValidatorFactory = closePositionOrderValidatorFactory;
        }

        protected override void AssignContextToExceptionHandlers(object context)
        {
            base.AssignContextToExceptionHandlers(context);

            // The ids are taken from the aggregate at the moment handlers are assigned.
            ExceptionGuard
                .SetContextFor<IClosePositionRequestFailedHandler>(
                    new IClosePositionRequestFailedHandler.HandlerContext(
                        DataContext.PositionsAggregate.Positions.GetIds()));
        }


        /// <summary>
        /// CanExecute depends on this having run, since _validator is only set here.
        /// </summary>
        protected override void OnDataContextAttached(IClosePositionViewModel dataContext)
        {
            base.OnDataContextAttached(dataContext);
            _validator = _closePositionOrderValidatorFactory.Create();
        }

        protected override bool CanExecute()
        {
            // Validation runs before the && chain, so DataContext.Error is refreshed on every
            // check, even when base.CanExecute would refuse.
            var context = new ValidationContext<IClosePositionViewModel>(DataContext);
            var result = _validator.Validate(context);

            // Shows only the first error, or an empty string when there is none.
            DataContext.Error = result.Errors?.FirstOrDefault()?.ErrorMessage ?? string.Empty;
            return base.CanExecute()
                   && result.IsValid
                   && DataContext.MarketPO.Market.MarketPriceUpdatedAtLeastOnce;
        }
    }
}
