/*
 * Creates a hedging selectable option whose selected state goes straight into its constructor,
 * with no separate initialisation step.
 */
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Options;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Options;

[SingleInstanceIoCRegistration(false)]
public class HedgingTransactionOptionFactory : IHedgingTransactionOptionFactory
{
    public IHedgingSelectableTransactionOption Create(bool isHedgingSelected)
    {
        var option = new HedgingSelectableTransactionOption(isHedgingSelected);
        
        return option;
    }
}
