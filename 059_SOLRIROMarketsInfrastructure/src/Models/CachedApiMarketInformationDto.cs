/*
 * Holds one cached market information DTO together with its UTC expiry time and a price audit id.
 */
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;

namespace SOLRIRO.Markets.Infrastructure.Models;

using SOLRIRO.FenvaRex.Common.Providers;

using System;

public class CachedApiMarketInformationDto : IExpiry
{
    /// <summary>
    /// -999 marks an unset audit id, and every new instance starts with it.
    /// </summary>
    public static int PriceAuditNotSet = -999;
    public DateTime ExpiryTime { get; set; }

    public ApiMarketInformationDTO MarketInformationDTO { get; set; }

    public bool IsExpired => DateTimeProvider.UtcNow > ExpiryTime;
    public int PriceAuditId { get; set; } = PriceAuditNotSet;
}
