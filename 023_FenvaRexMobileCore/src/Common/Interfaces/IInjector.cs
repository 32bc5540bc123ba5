/*
 * Hands a service to Inject; the in modifier makes the interface contravariant in TService.
 */
namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    public interface IInjector<in TService>
    {
        void Inject(TService service);
    }
}
