/*
 * Shows a portfolio item's "more" action sheet and returns the option the user picked. Execute
 * first asks the parameter to dismiss snackbars. It then builds a titled sheet with an
 * accessibility identifier and fills it from the virtual GetOptions. Last, it shows the sheet
 * through the main-thread dispatcher. Subclasses provide the close-all title and may add options
 * with ids other than 0 and 1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Base;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Portfolio
{
    public abstract class PortfolioItemMoreMenuActionBase<T> : GuardedResultAction<T, IActionSheetOption> where T : PortfolioItemMoreMenuParams
    {
        /// <summary>
        /// The ids let the caller tell which option the returned IActionSheetOption stands for.
        /// </summary>
        public const int AdvancedSimpleSwitchOption = 0;
        public const int CloseAllOptions = 1;

        private readonly IDialogService _dialogService;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;

        /// <summary>
        /// Shown in the close-all option after ToUpperFirstLetters is applied.
        /// </summary>
        protected abstract string CloseAllItemsOptionTitle { get; }

        protected PortfolioItemMoreMenuActionBase(IDialogService dialogService, IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher)
        {
            _dialogService = dialogService;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
        }

        protected override bool ShouldNotifyAboutLongOperation => false;
        protected override bool ShouldRunOnBackgroundThread => true;

        protected override async Task<IActionSheetOption> Execute(T parameter, CancellationToken cancellationToken = default)
        {
            parameter.RequestDismissingSnackbars();

            var actionSheetBuilder = ActionSheetBuilder.Builder
                .AddTitle(LocalizationProvider["PositionsMoreTitle"])
                .AddAccessibilityIdentifier("PortfolioItemMoreMenuActionSheet");
            // Virtual, so subclass options are included before the sheet is created.
            var actionSheetOptions = GetOptions(parameter);
            actionSheetBuilder.AddOption(actionSheetOptions.ToArray());
            var actionSheet = actionSheetBuilder.Create();

            // Set inside the main-thread callback; stays null if the dialog service returns null.
            IActionSheetOption result = null;
            // The action runs on a background thread, so the sheet is shown through the
            // main-thread dispatcher. Awaiting that call guarantees the result is assigned before
            // it is returned.
            await _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
            {
                result = await _dialogService.ShowActionSheet(actionSheet);
            });

            return result;
        }

        protected virtual IList<ActionSheetOption> GetOptions(T parameter)
        {
            var options = new List<ActionSheetOption>();

            // Offers the opposite of the current view: advanced view offers simple, otherwise
            // advanced.
            string titleForOption1 = parameter.IsAdvancedView ? LocalizationProvider["SwitchToSimpleView"] : LocalizationProvider["SwitchToAdvancedView"];
            
            options.Add(new ActionSheetOption(AdvancedSimpleSwitchOption, titleForOption1, "defaultActionSheetTitleColor"));

            // Close-all appears only when there is something to close. With nothing to close, the
            // base list holds just the view switch.
            if (parameter.HasAnyItemsToClose)
            {
                // Drawn in red, unlike the default-coloured switch option.
                options.Add(new ActionSheetOption(CloseAllOptions, CloseAllItemsOptionTitle.ToUpperFirstLetters(), "redActionSheetTitleColor"));
            }

            return options;
        }
    }
}
