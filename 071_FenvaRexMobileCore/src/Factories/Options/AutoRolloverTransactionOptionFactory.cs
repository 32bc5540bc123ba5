/*
 * Builds an auto-rollover selectable option for a market and seeds its selected state. Create
 * constructs the option with the market, then hands the flag through the private SetInitialValues
 * wrapper to the option's own SetInitialValues.
 */
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Options;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Factories.Options;

[ManualIoCRegistration]
[SingleInstanceIoCRegistration]
public class AutoRolloverTransactionOptionFactory : IAutoRolloverTransactionOptionFactory
{
    public IAutoRolloverSelectableTransactionOption Create(IMarket market, bool isAutoRolloverSelected = false)
    {
        var option = new AutoRolloverSelectableTransactionOption(market);
        // Seeding runs before the option is returned, so callers get it already set to the
        // requested flag, which defaults to unselected.
        SetInitialValues(option, isAutoRolloverSelected);
        
        return option;
    }
    
    private void SetInitialValues(IAutoRolloverSelectableTransactionOption option, bool isAutoRolloverSelected)
    {
        option.SetInitialValues(
            isAutoRolloverSelected);
    }
}
