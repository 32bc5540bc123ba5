/*
 * Adds only a navigation button title to the shared confirmation contract.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Trade.Base;


public interface IMiniConfirmationViewModel :
	IConfirmationViewModelBase
{
	string NavigationButtonTitle { get; }
}
