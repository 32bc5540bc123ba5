/*
 * Wraps the "AutoRollover" selectable transaction option. Whether rollover is allowed is read from
 * the market given at construction, and SetInitialValues sets both the current selection and its
 * recorded initial value.
 */
using System.Linq.Expressions;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Options
{
    public class AutoRolloverSelectableTransactionOption : SelectableTransactionOption, IAutoRolloverSelectableTransactionOption
    {
        private readonly IMarket _market;

        public AutoRolloverSelectableTransactionOption(IMarket market)
            : base("AutoRollover")
        {
            _market = market;
        }

        /// <summary>
        /// Read from the market on every access, so it follows the market's current flag rather
        /// than a value captured in the constructor.
        /// </summary>
        public bool AutoRolloverAllowed
        {
            get
            {
                return _market.AllowRollover;
            }
        }

        public void SetInitialValues(bool isSelected)
        {
            Selected = InitialIsSelectedValue = isSelected;
        }
    }
}
