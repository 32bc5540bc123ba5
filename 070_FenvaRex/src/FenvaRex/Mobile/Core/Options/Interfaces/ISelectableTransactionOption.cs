/*
 * Adds a selection flag, its initial value, and editability to a transaction option.
 */
namespace FenvaRex.Mobile.Core.Options.Interfaces
{
    public interface ISelectableTransactionOption : ITransactionOption
    {
        bool Selected { get; set; }

        bool InitialIsSelectedValue { get; }

        bool IsEditable { get; set; }
    }
}
