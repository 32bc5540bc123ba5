/*
 * Empty base type that lets both close-result variants share one interface.
 */
using FenvaRex.Mobile.Core.Actions.Transactions.Responses.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Responses
{
    public class ClosePositionResponse : IClosePositionResponse
    {
    }
}
