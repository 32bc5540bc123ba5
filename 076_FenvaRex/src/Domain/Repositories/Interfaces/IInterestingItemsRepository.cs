/*
 * Read access to loaded key/value items: raw text, typed, bool and int conversions, the whole
 * collection, two named hostname items, a loaded flag and deletion. InterestingItemsRepository
 * implements it in memory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IInterestingItemsRepository
{
    bool AreInterestingItemsLoaded { get; }
    IInterestingItem CthSimpleMobilePerformanceChartingHostname { get; }
    IInterestingItem CthExtendedMobilePerformanceChartingHostname { get; }
    string GetItem(string key);
    T GetItem<T>(string key);
    bool GetItemAsBool(string key);
    int GetItemAsInt(string key);
    IEnumerable<IInterestingItem> GetCollection();
    Task Delete(IInterestingItem item);
}
