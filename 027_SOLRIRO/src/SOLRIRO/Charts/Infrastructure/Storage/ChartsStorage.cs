using FenvaRex.Domain.Enums.Chart;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.Charts.Application.Storages;

namespace SOLRIRO.Charts.Infrastructure.Storage
{
    public class ChartsStorage : IChartsStorage
    {
        private readonly IStorage _storage;

        public ChartsStorage(IStorage storage) => _storage = storage;

        public bool FullScreenChartShowPositions
        {
            set =>
                _storage.StoreBool(StorageConstants.ShowPositionsFullScreenChart,
                    value);
        }

        public bool FullScreenChartShowNetPositions
        {
            set =>
                _storage.StoreBool(StorageConstants.ShowNetPositionsFullScreenChart,
                    value);
        }

        public bool FullScreenChartShowOrders
        {
            set =>
                _storage.StoreBool(StorageConstants.ShowOrdersFullScreenChart,
                    value);
        }

        public bool SimpleChartShowPositions
        {
            set => _storage.StoreBool(StorageConstants.ShowPositionsSimpleChart, value);
        }

        public bool SimpleChartShowNetPositions
        {
            set => _storage.StoreBool(StorageConstants.ShowNetPositionsSimpleChart, value);
        }

        public bool SimpleChartShowOrders
        {
            set => _storage.StoreBool(StorageConstants.ShowOrdersSimpleChart, value);
        }

        public ChartType ChartType
        {
            set => _storage.Store(StorageConstants.PriceChartType, (int) value);
        }

        public ChartType CashEquityChartType
        {
            set => _storage.Store(StorageConstants.CashEquityPriceChartType, (int) value);
        }

        public string ChartPreferences
        {
            set => _storage.Store(StorageConstants.ChartPreferences, value);
        }

        public TimeFrame TimeFrame
        {
            set => _storage.Store(StorageConstants.TimeFrame, (int) value);
        }

        public TimeFrame CashEquityTimeFrame
        {
            set => _storage.Store(StorageConstants.CashEquityTimeFrame, (int) value);
        }

        public PriceType PriceType
        {
            set => _storage.Store(StorageConstants.DefaultPriceType, (int) value);
        }

        public PriceType CashEquityPriceType
        {
            set => _storage.Store(StorageConstants.CashEquityPriceType, (int) value);
        }
    }
}
