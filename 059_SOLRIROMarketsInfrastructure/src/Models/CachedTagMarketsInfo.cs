/*
 * Records the market ids a tag lookup returned, the count requested and the client account, and
 * counts as expired only once the UTC time is strictly past ExpiryTime.
 */
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Infrastructure.Models;

using SOLRIRO.FenvaRex.Common.Providers;

using System;
using System.Collections.Generic;

public class CachedTagMarketsInfo : IExpiry
{
    public int RequestedNumber { get; set; }
    public IList<MarketId> MarketsIds { get; set; }
    public DateTime ExpiryTime { get; set; }
    public bool IsExpired => DateTimeProvider.UtcNow > ExpiryTime;
    public int ClientAccountId { get; set; }
}
