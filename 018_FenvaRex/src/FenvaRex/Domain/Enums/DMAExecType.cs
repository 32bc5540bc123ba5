/*
 * Execution types whose values are single characters, '0' to '9' and then 'A' to 'I', so casting a
 * member to char gives its code; for example, Trade gives 'F'. Unknown is -1, which no character
 * code matches.
 */
namespace FenvaRex.Domain.Enums
{
    public enum DMAExecType
    {
        Unknown = -1,
        New = '0',
        PartiallyFill = '1',
        Filled = '2',
        DoneForDay = '3',
        Canceled = '4',
        Replace = '5',
        PendingCancel = '6',
        Stopped = '7',
        Rejected = '8',
        Suspended = '9',
        PendingNew = 'A',
        Calculated = 'B',
        Expired = 'C',
        Restated = 'D',
        PendingReplace = 'E',
        Trade = 'F',
        TradeCorrect = 'G',
        TradeCancel = 'H',
        RequestForStatus = 'I',
    }
}
