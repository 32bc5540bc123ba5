/*
 * Base close-position response implementing IClosePositionResponse. It declares no members beyond
 * a public parameterless constructor.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.DataContracts;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Responses.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Transactions.Responses
{
    public class ClosePositionResponse : IClosePositionResponse
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClosePositionResponse()
        {
        }
    }
}
