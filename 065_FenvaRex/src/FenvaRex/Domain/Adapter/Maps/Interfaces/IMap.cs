namespace FenvaRex.Domain.Adapter.Maps.Interfaces
{
    /// <summary>
    /// A set of object maps (Mapster configs or factory methods) that the app registers once at start.
    /// </summary>
    public interface IMap
    {
        void Register();
    }
}
