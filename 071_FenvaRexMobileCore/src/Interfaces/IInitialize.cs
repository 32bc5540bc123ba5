namespace FenvaRex.Mobile.Core.Interfaces
{
    /// <summary>An item that prepares its content when it is shown (e.g. a tab being selected).</summary>
    public interface IInitialize
    {
        void Initialize();
    }
}
