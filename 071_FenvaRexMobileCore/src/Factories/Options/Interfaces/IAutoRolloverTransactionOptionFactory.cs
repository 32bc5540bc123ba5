/*
 * Creates an auto-rollover selectable option for a market; when the selection flag is omitted it
 * starts unselected.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Options.Interfaces
{
	public interface IAutoRolloverTransactionOptionFactory
	{
		IAutoRolloverSelectableTransactionOption Create(IMarket market, bool isAutoRolloverSelected = false);
	}
}
