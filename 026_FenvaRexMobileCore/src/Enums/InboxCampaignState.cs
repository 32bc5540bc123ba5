/*
 * Lists the lifecycle states of an inbox campaign: unread, read, deleted.
 */
namespace FenvaRex.Mobile.Core.Enums
{
    public enum InboxCampaignState
    {
        Unread,
        Read,
        Deleted
    }
}
