/*
 * Holds the data providers and response factories used to set up mocked test scenarios, plus a
 * nested Settings type that describes one scenario's setup. Most dependencies live in static
 * fields that each constructor call overwrites, so all instances share whichever set was passed in
 * last. A static dictionary maps a scenario title to the kind of setup step it uses, and
 * RemoveSetupFor deletes entries from it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using SOLRIRO.Mocks.DataProviders.Factories;

namespace SOLRIRO.Mocks.DataProviders.Managers
{
    public class MockedDataProvidersManager
    {
        /// <summary>
        /// Shared by every instance. It was built without a comparer, so keys are compared
        /// ordinally and case-sensitively: "Login test" and "login test" are different entries.
        /// </summary>
        private static readonly Dictionary<string, Settings.SetupStepType> _setupScenarios = new Dictionary<string, Settings.SetupStepType>();

        /// <summary>
        /// These are static, so constructing a second manager replaces the providers that the first
        /// one sees as well.
        /// </summary>
        private static MarginDataProvider _marginDataProvider;
        private static ClientStartupDataProvider _clientStartupDataProvider;
        private static AuthenticationDataProvider _authenticationDataProvider;
        private static AccountInformationDataProvider _accountInformationDataProvider;
        private static MarketsDataProvider _marketsDataProvider;
        private static PriceAlertsDataProvider _priceAlertsDataProvider;
        private static WatchlistsDataProvider _watchlistsDataProvider;
        private static PriceAlertsResponseFactory _priceAlertsResponseFactory;
        private static MarketsResponseFactory _marketsResponseFactory;
        private static WatchlistsResponseFactory _watchlistsResponseFactory;

        /// <summary>
        /// Unlike the static fields above, this one belongs to each instance.
        /// </summary>
        private readonly ClientStartupResponseFactory _clientStartupResponseFactory;
        private readonly IDictionary<string, Func<Settings, Task>> _dataProvidersPerTag;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MockedDataProvidersManager(ClientStartupDataProvider clientStartupDataProvider,
                                          AuthenticationDataProvider authenticationDataProvider,
                                          PriceAlertsDataProvider priceAlertsDataProvider,
                                          WatchlistsDataProvider watchlistsDataProvider,
                                          MarginDataProvider marginDataProvider,
                                          AccountInformationDataProvider accountInformationDataProvider,
                                          MarketsDataProvider marketsDataProvider,
                                          PriceAlertsResponseFactory priceAlertsResponseFactory,
                                          WatchlistsResponseFactory watchlistsResponseFactory,
                                          MarketsResponseFactory marketsResponseFactory,
                                          ClientStartupResponseFactory clientStartupResponseFactory)
        {
            _clientStartupDataProvider = clientStartupDataProvider;
            _authenticationDataProvider = authenticationDataProvider;
            _priceAlertsDataProvider = priceAlertsDataProvider;
            _watchlistsDataProvider = watchlistsDataProvider;
            _marginDataProvider = marginDataProvider;
            _accountInformationDataProvider = accountInformationDataProvider;
            _marketsDataProvider = marketsDataProvider;
            _priceAlertsResponseFactory = priceAlertsResponseFactory;
            _watchlistsResponseFactory = watchlistsResponseFactory;
            _marketsResponseFactory = marketsResponseFactory;
            _clientStartupResponseFactory = clientStartupResponseFactory;
        }


        /// <summary>
        /// Describes one scenario's setup. All properties are get-only, so the values set by the
        /// chosen constructor never change afterwards.
        /// </summary>
        public class Settings
        {
            /// <summary>
            /// Login setup without tags. ScenarioTags, Watchlists and ClientPreferencesOverride
            /// stay null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Settings(string key, string scenarioTitle, LoginState loginStateValue)
            {
                Key = key;
                ScenarioTitle = scenarioTitle;
                LoginStateValue = loginStateValue;
                SetupStep = SetupStepType.Login;
            }

            /// <summary>
            /// Full login setup that carries the tags, the watchlists to serve and the client
            /// preference overrides. SetupStep is Login.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Settings(string key, string[] scenarioTags, string scenarioTitle, LoginState loginStateValue,
                IEnumerable<ApiClientAccountWatchlistDTO> watchlists,
                Dictionary<string, object> clientPreferencesOverride)
            {
                Key = key;
                ScenarioTags = scenarioTags;
                ScenarioTitle = scenarioTitle;
                LoginStateValue = loginStateValue;
                SetupStep = SetupStepType.Login;
                Watchlists = watchlists;
                ClientPreferencesOverride = clientPreferencesOverride;
            }

            /// <summary>
            /// Precondition setup. LoginStateValue keeps its default, Successful, and Watchlists
            /// and ClientPreferencesOverride stay null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Settings(string key, string[] scenarioTags, string scenarioTitle)
            {
                Key = key;
                ScenarioTags = scenarioTags;
                ScenarioTitle = scenarioTitle;
                SetupStep = SetupStepType.Precondition;
            }


            public string Key
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get;
            }

            public string[] ScenarioTags
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get;
            }

            public string ScenarioTitle
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get;
            }

            public LoginState LoginStateValue
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get;
            }

            public SetupStepType SetupStep
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get;
            }

            public IEnumerable<ApiClientAccountWatchlistDTO> Watchlists
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get;
            }

            public Dictionary<string, object> ClientPreferencesOverride
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get;
            }


            /// <summary>
            /// Precondition is 0 and Login is 1. Only the tag-and-title constructor produces
            /// Precondition.
            /// </summary>
            public enum SetupStepType
            {
                Precondition,
                Login
            }

            /// <summary>
            /// Successful is 0, so it is also the value any constructor leaves when it does not set
            /// LoginStateValue.
            /// </summary>
            public enum LoginState
            {
                Successful,
                Failed
            }
        }

        /// <summary>
        /// Removing a title that has no entry does nothing, because Dictionary.Remove just returns
        /// false and the result is discarded. A null title throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveSetupFor(string scenarioTitle)
        {
            _setupScenarios.Remove(scenarioTitle);
        }
    }
}
