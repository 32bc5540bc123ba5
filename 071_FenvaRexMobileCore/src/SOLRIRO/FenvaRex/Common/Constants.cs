/*
 * Page-name keys grouped under Cfo for the funding, withdraw and transfer pages; each value equals
 * its constant's name.
 */
namespace SOLRIRO.FenvaRex.Common
{
    public static class Constants
    {
        public static class Cfo
        {
            public const string FundingDefaultPage = nameof(FundingDefaultPage);
            public const string WithdrawDefaultPage = nameof(WithdrawDefaultPage);
            public const string TransferDefaultPage = nameof(TransferDefaultPage);
        }
    }
}
