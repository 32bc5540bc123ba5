/*
 * Account kinds, with a display text for each. The default value, Unknown, reads "All".
 */
using System.ComponentModel;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums
{
    public enum AccountType
    {
        [Description("All")]
        Unknown,
        [Description("Spread")]
        SpreadBetting,
        [Description("CFD")]
        ContractForDifference,
    }
}
