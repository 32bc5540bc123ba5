/*
 * Synchronizes an observable collection of presentation objects with a freshly built list while
 * keeping the existing item instances. CreateDiff pairs each new item with an old one by
 * type-specific identity and updates the old item in place. It records unmatched new items as
 * inserts and unmatched old items as removals. CreateDiffAndApply then applies that diff on the
 * main thread in one batch, removals first, or replaces the whole contents when no diff is
 * available.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using MvvmCross;
using MvvmCross.Base;
using NLog;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class CiConcurrentObservableCollectionExtensions
    {
        /// <summary>
        /// Resolved once from the MvvmCross IoC container when the class is first used, so the
        /// dispatcher must already be registered by then.
        /// </summary>
        private static readonly IMvxMainThreadAsyncDispatcher MainThreadAsyncDispatcher = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();

        private static Logger AnotarLogger = LogManager.GetLogger("FenvaRex.Mobile.Core.Extensions.CiConcurrentObservableCollectionExtensions");

        /// <summary>
        /// A null target is a no-op. CreateDiff runs on the calling thread and already calls
        /// UpdateItem on matched old items there; only the structural changes are dispatched to the
        /// main thread.
        /// </summary>
        public static Task CreateDiffAndApply<T>(this ICiConcurrentObservableCollection<IPOBase> list, IList<T> newList) where T : class, IPOBase
        {
            if (list == null)
            {
                return Task.CompletedTask;
            }
            var diff = list.CreateDiff(newList);
            return MainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(() =>
            {
                // A null diff means one list was empty or building the diff threw, so the contents
                // are replaced wholesale.
                if (diff == null)
                {
                    list.ReplaceWith(newList);
                }
                else
                {
                    list.BatchUpdates(ApplyBatchUpdates);
                }
            });

            void ApplyBatchUpdates(ICiConcurrentObservableCollection<IPOBase> collection)
            {
                // Removal indices come in descending order, so removing the highest first keeps
                // the remaining indices valid. They must run before the inserts, whose indices are
                // positions in the new list.
                int[] indicesToRemove = diff.GetIndicesToRemove();
                if (indicesToRemove != null)
                {
                    collection.RemoveAt(indicesToRemove);
                }

                var indicesToAdd = diff.GetIndicesToAdd();
                var itemsToAdd = diff.GetItemsToAdd();

                if (indicesToAdd != null && itemsToAdd != null)
                {
                    // Example: old [A, B, C] and new [B', D], with B' matching B, give removals at
                    // 2 then 0, which leaves [B]; D is then inserted at 1, giving [B, D].
                    collection.Insert(indicesToAdd, itemsToAdd);
                }
            }
        }

        /// <summary>
        /// Returns an empty diff, not null, when either argument is null, so a null new list leads
        /// to a batch update rather than a replace. Returns null when either list is empty or
        /// matching throws, and otherwise the computed diff. If matching throws partway, old items
        /// updated before the exception keep their new values.
        /// </summary>
        public static CollectionDiff<IPOBase> CreateDiff<T>(this ICiConcurrentObservableCollection<IPOBase> sourceCollection,
            IList<T> newItemsCollection) where T : class, IPOBase
        {
            CollectionDiff<IPOBase> InternalVerifyDiffAndUpdateItems(ICiConcurrentObservableCollection<IPOBase> tempOldList, IList<T> tempNewList)
            {
                if (tempOldList == null || tempNewList == null)
                {
                    return new CollectionDiff<IPOBase>();
                }

                CollectionDiff<IPOBase> positionsDiff = null;
                if (tempOldList.Any() && tempNewList.Any())
                {
                    try
                    {
                        (var itemsToAdd, var itemsToRemove) = UpdateItemsAndReturnDiff(tempOldList, tempNewList);
                        positionsDiff = new CollectionDiff<IPOBase>(itemsToRemove, itemsToAdd);
                    }
                    catch (Exception e)
                    {
                        string message = "Diff verification failed, use Replace With.";
                        AnotarLogger.ErrorException($"Method: 'CollectionDiff<IPOBase> CreateDiff(ICiConcurrentObservableCollection<IPOBase>, IList<T>)'. Line: ~89. {message}", e);
                    }
                }

                return positionsDiff;
            }

            return InternalVerifyDiffAndUpdateItems(sourceCollection, newItemsCollection);
        }

        private static (List<CollectionItemDiff<IPOBase>> itemsToAdd, List<CollectionItemDiff<IPOBase>> itemsToRemove) UpdateItemsAndReturnDiff<T>(IEnumerable<IPOBase> oldCollection, IList<T> newCollection)
            where T : class, IPOBase
        {
            var itemsToAdd = new List<CollectionItemDiff<IPOBase>>();
            // Each old item is paired with its original index. Matched entries are removed from
            // this working list, so what remains at the end is exactly the set to delete.
            var tempOldCollection = oldCollection.Select((item, index) => (index, item))
                .ToList();

            // New items are walked from the end, and each unmatched one is inserted at the front
            // of itemsToAdd. The add list therefore ends in ascending new-index order, the order
            // in which inserting at those indices builds the final layout.
            for (int index = newCollection.Count - 1; index >= 0; index--)
            {
                var newItem = newCollection[index];

                bool isItemFound = UpdateItemIfExist(tempOldCollection, newItem);
                AddItemIfNew(isItemFound, itemsToAdd, index, newItem);
            }

            var itemsToRemove = GetItemsToRemove(tempOldCollection);

            return (itemsToAdd, itemsToRemove);
        }

        private static void AddItemIfNew<T>(bool isItemFound, List<CollectionItemDiff<IPOBase>> itemsToAdd, int newCollectionIndex, T newItem) where T : class, IPOBase
        {
            if (!isItemFound)
            {
                itemsToAdd.Insert(0, new CollectionItemDiff<IPOBase>(newCollectionIndex, newItem));
            }
        }

        private static List<CollectionItemDiff<IPOBase>> GetItemsToRemove(List<(int tempOldCollectionIndex, IPOBase item)> tempOldCollection)
        {
            return tempOldCollection.OrderByDescending(item => item.tempOldCollectionIndex)
                .Select(i => new CollectionItemDiff<IPOBase>(i.tempOldCollectionIndex, i.item))
                .ToList();
        }

        /// <summary>
        /// Searches the remaining old items from the end and stops at the first match, so each old
        /// item pairs with at most one new item. Cases are tried in order: when an item implements
        /// several of these interfaces, the first case whose guard holds decides, and a failed
        /// guard moves on to the next case. Aggregates match by market, open orders by OrderId and
        /// CreatedAt, and closed orders, positions and closed positions by OrderId alone.
        /// </summary>
        private static bool UpdateItemIfExist<T>(List<(int tempOldCollectionIndex, IPOBase item)> tempOldCollection, T newItem) where T : class, IPOBase
        {
            for (int index = tempOldCollection.Count - 1; index >= 0; index--)
            {
                var (_, oldItem) = tempOldCollection.ElementAt(index);

                switch (newItem)
                {
                    case IPositionsAggregatePO newAggregatedPositions when oldItem is IPositionsAggregatePO oldAggregatedPosition &&
                                                                           newAggregatedPositions.IsSameMarket(oldAggregatedPosition):
                        oldAggregatedPosition.UpdateItem(newAggregatedPositions);
                        tempOldCollection.RemoveAt(index);
                        return true;
                    // A collapsing item matches when its aggregate is in the same market; the old
                    // instance is kept as it is, with no UpdateItem call.
                    case IPositionCollapsingItemPO newClosingItem when oldItem is IPositionCollapsingItemPO oldClosingItem &&
                                                                       newClosingItem.Aggregate.IsSameMarket(oldClosingItem.Aggregate):
                        tempOldCollection.RemoveAt(index);
                        return true;
                    case IOrderPO newMarketOrder when oldItem is IOrderPO oldMarketOrder &&
                                                      newMarketOrder.OrderId == oldMarketOrder.OrderId && newMarketOrder.CreatedAt == oldMarketOrder.CreatedAt:
                        oldMarketOrder.UpdateItem(newMarketOrder);
                        tempOldCollection.RemoveAt(index);
                        return true;
                    case IClosedOrderPO newFinishedOrder when oldItem is IClosedOrderPO oldFinishedOrder && newFinishedOrder.OrderId == oldFinishedOrder.OrderId:
                        oldFinishedOrder.UpdateItem(newFinishedOrder);
                        tempOldCollection.RemoveAt(index);
                        return true;
                    case IPositionPO newPosition when oldItem is IPositionPO oldPosition && newPosition.OrderId == oldPosition.OrderId:
                        oldPosition.UpdateItem(newPosition);
                        tempOldCollection.RemoveAt(index);
                        return true;
                    case IClosedPositionPO newFinishedPosition when oldItem is IClosedPositionPO oldFinishedPosition && newFinishedPosition.OrderId == oldFinishedPosition.OrderId:
                        oldFinishedPosition.UpdateItem(newFinishedPosition);
                        tempOldCollection.RemoveAt(index);
                        return true;
                }
            }

            return false;
        }
    }
}
