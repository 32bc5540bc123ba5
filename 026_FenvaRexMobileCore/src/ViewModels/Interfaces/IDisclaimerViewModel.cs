/*
 * Exposes whether a disclaimer should currently be shown.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IDisclaimerViewModel
    {
        bool IsDisclaimerVisible { get; }
    }
}
