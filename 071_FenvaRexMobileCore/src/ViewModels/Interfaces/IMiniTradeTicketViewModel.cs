/*
 * Declares the mini trade ticket view model by combining the ticket, add-funds, failure, success,
 * chart, advanced-ticket and reset contracts, with ITransactionPrepareParams as its input.
 */
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Base;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces.Base;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IMiniTradeTicketViewModel : ITradeTicketViewModelBase, IAddFundsViewModel, ITransactionFailureProperties,
        ISuccessfulTransactionProperties, IViewModelBase<ITransactionPrepareParams>, IChartContainerViewModelBase, IAdvancedTicketStateHolder, IResettableViewModel
    {
        /// <summary>
        /// Maps enum values to strings; because the key type is System.Enum, values of any enum
        /// type can share one dictionary.
        /// </summary>
        Dictionary<Enum, string> TransactionGeneralTypeEnum { get; }
        IMiniConfirmationViewModel MiniTradeTicketConfirmationViewModel { get; set; }

        IMvxCommand PerformInsteadOfCloseCommand { get; set; }
        /// <summary>
        /// Generic over the confirmation view model type and its result parameter, which are
        /// constrained to IMiniConfirmationViewModel and ITransactionResultBase.
        /// </summary>
        void CreateConfirmationViewModel<TViewModel, TParam>(ITradeConfirmationPrepareParams<TParam> confirmationPrepareParams)
            where TViewModel : IMiniConfirmationViewModel where TParam : ITransactionResultBase;
    }
}
