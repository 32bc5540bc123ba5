namespace FenvaRex.Mobile.Core.Interfaces
{
    public interface IInitialize
    {
        void Initialize();
    }
}
