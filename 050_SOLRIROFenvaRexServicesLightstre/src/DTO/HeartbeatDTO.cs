/*
 * Holds a heartbeat's date, which stays null when none was set.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;

    public class HeartbeatDTO
    {
        public DateTime? CurrentDate { get; set; }
    }
}
