using System;
using FenvaRex.Domain.Services.Interfaces;

namespace FenvaRex.Domain.Services;

/// <summary>Gives each new DMA order a client order id of its own (a new GUID, 32 hex digits).</summary>
public class DMAOrdersIDService : IDMAOrdersIDService
{
    public string GetNewOrderID() => Guid.NewGuid().ToString("N");
}
