/*
 * Carries an optional return URL for the funds URL builder. The parameterless constructor leaves
 * it null, and then no returnUrl query is appended.
 */
using System.Runtime.CompilerServices;

namespace SOLRIRO.ClientFinancialOverview.Application.Actions.Params
{ 
    public class FundingUrlParams
    {
        private readonly string _returnUrl;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FundingUrlParams()
        { }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FundingUrlParams(string returnUrl)
        {
            _returnUrl = returnUrl;
        }
        
        public string ReturnUrl => _returnUrl;
    }
}
