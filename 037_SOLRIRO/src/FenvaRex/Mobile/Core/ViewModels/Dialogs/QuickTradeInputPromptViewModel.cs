/*
 * A dialog view model that collects a quantity for a quick trade on a market. Prepare stores the
 * incoming parameter object and then turns on price streaming through PriceSubscriber. Quantity is
 * the editable input. Every assignment to Quantity is stored first and then followed by a
 * ValidateModel call, so validation always runs against the value just entered.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Constants.Enums.Trading;
using FenvaRex.Mobile.Core.Constants.Localization;
using FenvaRex.Mobile.Core.Extensions.Base;
using FenvaRex.Mobile.Core.Models.AlertModels;
using FenvaRex.Mobile.Core.Models.Dialogs;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.Navigation;
using FenvaRex.Mobile.Core.PresentationObjects.Orders;
using FenvaRex.Mobile.Core.PresentationObjects.Pricing;
using FenvaRex.Mobile.Core.Services.Managers.DialogHost.Interfaces;
using FenvaRex.Mobile.Core.Services.Managers.Pricing.Interfaces;
using FenvaRex.Mobile.Core.Services.Restful.TradingAccounts.Interfaces;
using FenvaRex.Mobile.Core.Services.Router.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Styling.Interfaces;
using FenvaRex.Mobile.Core.Services.Validators.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Dialogs.Base;
using FenvaRex.Mobile.Core.ViewModels.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FluentValidation.Results;
using SOLRIRO.FenvaRex.Domain.Attributes.Base.Messaging.Sender.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.Dialogs
{
    public partial class QuickTradeInputPromptViewModel : InputPromptViewModel<IQuickTradeQuantityInputPromptParameter, IQuickTradeQuantityInputPromptResult>,
                                                          IQuickTradeQuantityInputPromptViewModel
    {
        #region properties

        public IQuickTradeQuantityInputPromptParameter InputPromptParameters { get; private set; }

        public IList<ValidationFailure> Errors { get; private set; }

        public IMarket Market { get; private set; }

        /// <summary>
        /// The setter runs ValidateModel on every assignment, including null and repeated values.
        /// Validation therefore reflects the latest input, not only the input when the dialog
        /// opened.
        /// </summary>
        [DecimalForceSetValue]
        public decimal? Quantity
        {
            get
            {
                return quantity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetProperty(ref quantity, value, false);

                ValidateModel();
            }
        }
        #endregion

        #region methods

        #region public

        /// <summary>
        /// The base preparation runs first. The parameter is then kept in InputPromptParameters,
        /// and only after that is the price subscription switched on, so streamed prices never
        /// arrive before the parameter is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Prepare(IQuickTradeQuantityInputPromptParameter parameter)
        {
            base.Prepare(parameter);

            InputPromptParameters = parameter;

            PriceSubscriber.IsSubscribed = true;
        }
        #endregion

        #endregion
    }
}
