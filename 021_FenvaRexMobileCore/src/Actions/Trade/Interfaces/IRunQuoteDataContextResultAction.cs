/*
 * Defines a guarded data-context action typed over quote properties, a quote and a trade error
 * presentation object. It also exposes an execution context through IExecutionContextHolder and
 * adds a Cancel method.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces {
    public interface IRunQuoteDataContextResultAction : IGuardedDataContextResultAction<IQuoteProperties, IQuote, ITradeErrorPO>, IExecutionContextHolder {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Cancel();
    }
}
