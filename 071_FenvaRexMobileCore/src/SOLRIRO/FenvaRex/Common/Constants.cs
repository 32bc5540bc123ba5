namespace SOLRIRO.FenvaRex.Common;

/// <summary>Keys shared by several parts.</summary>
public static class Constants
{
    /// <summary>The client financial overview's interesting items: the funds pages' addresses.</summary>
    public static class Cfo
    {
        public const string FundingDefaultPage = nameof(FundingDefaultPage);
        public const string WithdrawDefaultPage = nameof(WithdrawDefaultPage);
        public const string TransferDefaultPage = nameof(TransferDefaultPage);
    }
}
