/*
 * Read-write flag telling a view model whether to reset to defaults when its view starts.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface ISetToDefaultViewModel
    {
        bool SetToDefaultOnViewStart { get; set; }
    }
}
