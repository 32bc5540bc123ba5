/*
 * Defines the refresh-watchlists action over a watchlists-holding view model and its parameter,
 * which pairs an invocation reason with a watchlist name; Initialize and Reload are the only ways
 * to build one.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions.Interfaces
{
    public interface IRefreshWatchlistsAction : IGuardedDataContextAction<IWatchlistsHoldingViewModel, IRefreshWatchlistsAction.Parameter>
    {
        public class Parameter
        {
            private Parameter(InvocationReason invocationReason, string watchlistName)
            {
                InvocationReason = invocationReason;
                WatchlistName = watchlistName;
            }

            /// <summary>
            /// A new instance is built on every read; Initialize always carries an empty name,
            /// while Reload passes its optional name through, empty by default.
            /// </summary>
            public static Parameter Initialize => new(InvocationReason.Initialize, string.Empty);
            public InvocationReason InvocationReason { get; }
            public string WatchlistName { get; }

            public static Parameter Reload(string watchlistNameToSelect = "")
            {
                return new Parameter(InvocationReason.Reload, watchlistNameToSelect);
            }
        }

        public enum InvocationReason
        {
            Initialize,
            Reload
        }
    }
}
