/*
 * Persists chart display settings through the injected key-value storage, one property per storage
 * key. Every read and write goes straight through with no caching, so each get goes back to
 * storage. Boolean flags are written with StoreBool, enums are stored as their int value and cast
 * back on read, and the preferences text is stored as a string. Full-screen and simple charts keep
 * separate flags for positions, net positions and orders. Cash-equity instruments keep their own
 * chart type, time frame and price type, apart from the general ones.
 */
using FenvaRex.Domain.Enums.Chart;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.Charts.Application.Storages;

namespace SOLRIRO.Charts.Infrastructure.Storage
{
    public class ChartsStorage : IChartsStorage
    {
        /// <summary>
        /// This backing store is the class's only state, so two ChartsStorage instances over the
        /// same storage see and overwrite the same values.
        /// </summary>
        private readonly IStorage _storage;

        public ChartsStorage(IStorage storage) => _storage = storage;

        /// <summary>
        /// If the key has never been written, the getter returns whatever GetValueOrDefault yields
        /// for bool, which is false when it returns default(bool).
        /// </summary>
        public bool FullScreenChartShowPositions
        {
            get => _storage.GetValueOrDefault<bool>(StorageConstants.ShowPositionsFullScreenChart);
            set =>
                _storage.StoreBool(StorageConstants.ShowPositionsFullScreenChart,
                    value);
        }

        public bool FullScreenChartShowNetPositions
        {
            get => _storage.GetValueOrDefault<bool>(StorageConstants.ShowNetPositionsFullScreenChart);
            set =>
                _storage.StoreBool(StorageConstants.ShowNetPositionsFullScreenChart,
                    value);
        }

        public bool FullScreenChartShowOrders
        {
            get => _storage.GetValueOrDefault<bool>(StorageConstants.ShowOrdersFullScreenChart);
            set =>
                _storage.StoreBool(StorageConstants.ShowOrdersFullScreenChart,
                    value);
        }

        public bool SimpleChartShowPositions
        {
            get => _storage.GetValueOrDefault<bool>(StorageConstants.ShowPositionsSimpleChart);
            set => _storage.StoreBool(StorageConstants.ShowPositionsSimpleChart, value);
        }

        public bool SimpleChartShowNetPositions
        {
            get => _storage.GetValueOrDefault<bool>(StorageConstants.ShowNetPositionsSimpleChart);
            set => _storage.StoreBool(StorageConstants.ShowNetPositionsSimpleChart, value);
        }

        public bool SimpleChartShowOrders
        {
            get => _storage.GetValueOrDefault<bool>(StorageConstants.ShowOrdersSimpleChart);
            set => _storage.StoreBool(StorageConstants.ShowOrdersSimpleChart, value);
        }

        public bool DefaultChartTypeSet
        {
            get => _storage.GetValueOrDefault<bool>(StorageConstants.DefaultChartTypeSet);
            set => _storage.StoreBool(StorageConstants.DefaultChartTypeSet, value);
        }

        public ChartType ChartType
        {
            // For example, setting ChartType stores (int)value, and reading casts the int back. An
            // absent key that yields 0 becomes (ChartType)0. A stored int with no matching member
            // is returned unchecked as an undefined enum value, because C# enum casts do not
            // validate.
            get => (ChartType) _storage.GetValueOrDefault<int>(StorageConstants.PriceChartType);
            set => _storage.Store(StorageConstants.PriceChartType, (int) value);
        }

        public ChartType CashEquityChartType
        {
            get => (ChartType) _storage.GetValueOrDefault<int>(StorageConstants.CashEquityPriceChartType);
            set => _storage.Store(StorageConstants.CashEquityPriceChartType, (int) value);
        }

        /// <summary>
        /// The preferences text is stored unchanged. An absent key returns GetValueOrDefault's
        /// result for string, which is null when it returns default(string).
        /// </summary>
        public string ChartPreferences
        {
            get => _storage.GetValueOrDefault<string>(StorageConstants.ChartPreferences);
            set => _storage.Store(StorageConstants.ChartPreferences, value);
        }

        public TimeFrame TimeFrame
        {
            get => (TimeFrame) _storage.GetValueOrDefault<int>(StorageConstants.TimeFrame);
            set => _storage.Store(StorageConstants.TimeFrame, (int) value);
        }

        public TimeFrame CashEquityTimeFrame
        {
            get => (TimeFrame) _storage.GetValueOrDefault<int>(StorageConstants.CashEquityTimeFrame);
            set => _storage.Store(StorageConstants.CashEquityTimeFrame, (int) value);
        }

        public PriceType PriceType
        {
            get => (PriceType) _storage.GetValueOrDefault<int>(StorageConstants.DefaultPriceType);
            set => _storage.Store(StorageConstants.DefaultPriceType, (int) value);
        }

        public PriceType CashEquityPriceType
        {
            get => (PriceType) _storage.GetValueOrDefault<int>(StorageConstants.CashEquityPriceType);
            set => _storage.Store(StorageConstants.CashEquityPriceType, (int) value);
        }
    }
}
