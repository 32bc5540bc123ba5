/*
 * Order statuses numbered 1 to 11, with no member at 7; each Description attribute gives display
 * text that often differs from the member name.
 */
using System.ComponentModel;

namespace SOLRIRO.FenvaRex.Mocks.Common.Enums
{
    public enum LsStatus
    {
        [Description("Entered")]
        Pending = 1,

        [Description("Working")]
        Accepted = 2,

        [Description("Released")]
        Open = 3,

        [Description("Cancelled")]
        Cancelled = 4,

        [Description("Rejected")]
        Rejected = 5,

        [Description("Suspended")]
        Suspended = 6,

        [Description("Approval Required")]
        YellowCard = 8,

        [Description("Completed")]
        Closed = 9,

        /// <summary>
        /// RedCard stays a separate value, 10, from Rejected, 5, despite the shared meaning.
        /// </summary>
        [Description("Rejected (Same as 5)")]
        RedCard = 10,

        [Description("Approval Required (Same as 8)")]
        Triggered = 11
    }
}
