/*
 * Creates a fresh ToleranceSelectableTransactionOption on each Create call, with no dependencies
 * or arguments, so callers never share an option instance through this factory.
 */
using FenvaRex.Mobile.Core.Factories.Options.Interfaces;
using FenvaRex.Mobile.Core.Options;
using FenvaRex.Mobile.Core.Options.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Factories.Options
{
    [ManualIoCRegistration]
    [SingleInstanceIoCRegistration]
    public class ToleranceTransactionOptionFactory : IToleranceTransactionOptionFactory
    {
        public IToleranceSelectableTransactionOption Create()
        {
            return new ToleranceSelectableTransactionOption();
        }
    }
}
