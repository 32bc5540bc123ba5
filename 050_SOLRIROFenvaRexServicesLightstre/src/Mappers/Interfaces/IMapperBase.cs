/*
 * Turns a Lightstreamer ItemUpdate into a T, and links schema field names to their positions.
 */
using com.lightstreamer.client;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces
{
    public interface IMapperBase<T>
        where T : class, new()
    {
        string Schema { get; }
        T Map(ItemUpdate info);
        string GetEffectiveValue(int position, ItemUpdate info);
        int GetPosition(string propertyName);
    }
}
