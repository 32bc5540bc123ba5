/*
 * Builds the open-positions "more" menu. It reuses the base options and adds, at the top, a switch
 * between the netted and individual views. It also gives the close-all option a positions-specific
 * title.
 */
using System.Collections.Generic;
using MvvmCross.Base;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Portfolio;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Portfolio
{
    public class OpenPositionsMoreMenuAction : PortfolioItemMoreMenuActionBase<OpenPositionsMoreMenuParams>, IOpenPositionsMoreMenuAction
    {
        /// <summary>
        /// Id 2 stays clear of the base ids 0 and 1, so callers can tell the view switch apart in
        /// the returned option.
        /// </summary>
        public const int SwitchAggregationTypeOption = 2;

        public OpenPositionsMoreMenuAction(IDialogService dialogService, IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher)
            : base(dialogService, mainThreadAsyncDispatcher)
        {
        }

        protected override string CloseAllItemsOptionTitle => LocalizationProvider["CloseAllPositions"];


        protected override IList<ActionSheetOption> GetOptions(OpenPositionsMoreMenuParams parameter)
        {
            var options =  base.GetOptions(parameter);

            string titleForSwitchAction = parameter.ItemsInNet
                ? LocalizationProvider["SwitchToIndividualView"]
                : LocalizationProvider["SwitchToNettedView"];

            // Index 0 puts this switch above the advanced/simple one. ItemsInNet true means the
            // view is netted, so the switch offers the individual view, and the reverse.
            options.Insert(0, new ActionSheetOption(SwitchAggregationTypeOption, titleForSwitchAction, "defaultActionSheetTitleColor"));

            return options;
        }
    }
}
