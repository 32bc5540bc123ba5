/*
 * Order ids are fresh GUIDs written as 32 hex digits without hyphens.
 */
using System;
using FenvaRex.Domain.Services.Interfaces;

namespace FenvaRex.Domain.Services;

public class DMAOrdersIDService : IDMAOrdersIDService
{
    public string GetNewOrderID() => Guid.NewGuid().ToString("N");
}
