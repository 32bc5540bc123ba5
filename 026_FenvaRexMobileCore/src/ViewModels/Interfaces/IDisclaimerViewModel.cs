namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>A screen that shows a disclaimer while <see cref="IsDisclaimerVisible"/> is true.</summary>
    public interface IDisclaimerViewModel
    {
        bool IsDisclaimerVisible { get; }
    }
}
