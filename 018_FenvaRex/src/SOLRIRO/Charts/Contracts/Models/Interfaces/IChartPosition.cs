/*
 * Extends the shared order fields with price, creation time, KoLevel, and settable Unrealized and
 * CloseEnabled values.
 */
using System;

namespace SOLRIRO.Charts.Contracts.Models.Interfaces
{
    public interface IChartPosition : IChartOrderBase
    {
        decimal? Unrealized { get; set; }

        decimal Price { get; }

        bool CloseEnabled { get; set; }

        DateTime CreatedAt { get; }

        decimal? KoLevel { get; }
    }
}
