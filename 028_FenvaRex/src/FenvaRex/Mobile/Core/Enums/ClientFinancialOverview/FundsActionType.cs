/*
 * Funds actions passed to the overview view model's funds button command.
 */
namespace FenvaRex.Mobile.Core.Enums.ClientFinancialOverview
{
    public enum FundsActionType
    {
        Add,
        Withdraw,
        Transfer
    }
}
