/*
 * Carries the date reported by a heartbeat, which may be absent.
 */
using System;

namespace FenvaRex.Domain.ChangesNotifications;

public class HeartbeatChange
{
    public DateTime? CurrentDate { get; set; }
}
