/*
 * Editing mode of a transaction. None is 0, the value of an unset field.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum TransactionMode
    {
        None,
        NewOrder,
        NewTrade,
        EditOrder,
        EditTrade
    }
}
