using System;

namespace SOLRIRO.Markets.Infrastructure.Models;

public interface IExpiry
{
    public DateTime ExpiryTime { get; set; }

    bool IsExpired { get; }
}
