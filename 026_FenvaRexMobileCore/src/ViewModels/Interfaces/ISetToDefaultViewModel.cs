namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>A screen that returns to its default state the next time its view starts when this is set.</summary>
    public interface ISetToDefaultViewModel
    {
        bool SetToDefaultOnViewStart { get; set; }
    }
}
