/*
 * Concrete add-order action for knockout positions: it fixes the base action's order type to
 * IChartPosition, supplies the knockout-positions command name and inherits everything else.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Helpers.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Chartv2.Models.Orders;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Adding
{
    public class AddKnockoutPositionsOnChartAction :
            AddChartOrderActionBase<IChartPosition>,
            IAddKnockoutPositionsOnChartAction
    {
        /// <summary>
        /// Reads the AddKnockoutPositions constant through a path qualified from the Mobile
        /// namespace, so the command string is defined in one shared place.
        /// </summary>
        public override string CommandName => Mobile.Core.Actions.Charts.Models.Adding.Commands.AddKnockoutPositions;
    }
}
