namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    /// <summary>
    /// Implemented by objects the container does not build (converters, view models made by hand) to receive a service.
    /// </summary>
    public interface IInjector<in TService>
    {
        void Inject(TService service);
    }
}
