/*
 * Empty marker interface that declares no members for implementers.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IBasicOrderViewModel
    {
    }
}
