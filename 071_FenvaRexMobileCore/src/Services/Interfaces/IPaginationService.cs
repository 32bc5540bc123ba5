/*
 * Declares paging helpers that work out the next page or batch size from loaded counts, page size
 * and an optional item cap.
 */
namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IPaginationService
    {
        int GetNextPage(int loadedItemsCount, int maxItemsPerPage);
        int GetNextBatchCount(int page, int maxItemsPerPage, int loadedItemsCount, int? maxItemsCount = null);
        int GetNextBatchCount(int maxItemsPerPage, int loadedItemsCount, int? maxItemsCount = null);
    }
}
