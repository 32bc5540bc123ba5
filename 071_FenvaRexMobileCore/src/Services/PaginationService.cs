/*
 * Works out paging figures from how many items are already loaded. GetNextPage turns the loaded
 * count into the next page index. GetNextBatchCount turns that index into the size of the next
 * request, capped by an optional overall maximum.
 */
using System;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration]
    public class PaginationService : IPaginationService
    {
        // returns total page count. 
        public int GetNextPage(int loadedItemsCount, int maxItemsPerPage)
        {
            // A zero page size would divide by zero, so page 0 is returned.
            if (maxItemsPerPage == 0)
            {
                return 0;
            }

            // Example: 25 loaded with 10 per page gives ceiling(2.5) = 3.
            return (int)Math.Ceiling(loadedItemsCount / (double)maxItemsPerPage);
        }

        public int GetNextBatchCount(int page, int maxItemsPerPage, int loadedItemsCount, int? maxItemsCount = null)
        {
            var currentItemsCount = page * maxItemsPerPage;

            // Example: page 3 of size 10 means 30 expected items. With only 25 loaded, the last
            // page was partial and 0 is returned.
            if (currentItemsCount > loadedItemsCount)
            {
                return 0;
            }

            var nextItemsCount = currentItemsCount + maxItemsPerPage;

            // Example: 30 items so far with a cap of 35 gives 35 - 30 = 5 instead of a full page.
            if (maxItemsCount.HasValue && nextItemsCount > maxItemsCount)
            {
                return maxItemsCount.Value - currentItemsCount;
            }

            return maxItemsPerPage;
        }

        public int GetNextBatchCount(int maxItemsPerPage, int loadedItemsCount, int? maxItemsCount = null)
        {
            var nextPage = GetNextPage(loadedItemsCount, maxItemsPerPage);

            return GetNextBatchCount(nextPage, maxItemsPerPage, loadedItemsCount, maxItemsCount);
        }
    }
}
