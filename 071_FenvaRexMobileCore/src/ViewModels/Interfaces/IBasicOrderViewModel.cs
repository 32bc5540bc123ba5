namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>A view model that shows an order (edit and confirmation screens).</summary>
    public interface IBasicOrderViewModel
    {
    }
}
