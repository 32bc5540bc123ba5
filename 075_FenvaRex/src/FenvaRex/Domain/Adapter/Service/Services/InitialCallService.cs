/*
 * Performs the client-startup call for a username and session id and wires the session from its
 * reply. Start sends the interesting-item keys to the startup endpoint and builds and
 * authenticates a user from the account result. It loads translations and currencies into their
 * repositories and stores the user. It then points streaming at this session and starts the global
 * streaming listener, the NIGO contract subscription and the FX rate load. It returns the user
 * only after any NIGO login message has been handled.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Repositories;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup;
using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Settings;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.User.Contracts.Models;

namespace FenvaRex.Domain.Adapter.Service.Services
{
    public class InitialCallService
    {
        /// <summary>
        /// Lazy, so the startup endpoint is resolved only when Start first reads Value.
        /// </summary>
        private readonly Lazy<IClientStartupEndpoint> _clientStartupEndpoint;
        private readonly IUserFactory _userFactory;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;
        private readonly InterestingItemsRepository _interestingItemsRepository;
        private readonly CurrencyRepository _currencyRepository;
        private readonly IStreamingSettings _streamingSettings;
        private readonly IStreamingClientSettings _streamingClientSettings;
        private readonly IGlobalLSUpdatesService _globalLSUpdatesService;
        private readonly INIGOService _nigoService;
        private readonly IFxCurrencyRatesService _fxCurrencyRatesService;

        public InitialCallService(Lazy<IClientStartupEndpoint> clientStartupEndpoint, IUserFactory userFactory, IUserRepository userRepository,
            IMapper mapper, InterestingItemsRepository interestingItemsRepository, CurrencyRepository currencyRepository,
            IStreamingSettings streamingSettings, IStreamingClientSettings streamingClientSettings,
            IGlobalLSUpdatesService globalLSUpdatesService, INIGOService nigoService, IFxCurrencyRatesService fxCurrencyRatesService)
        {
            _clientStartupEndpoint = clientStartupEndpoint;
            _userFactory = userFactory;
            _userRepository = userRepository;
            _mapper = mapper;
            _interestingItemsRepository = interestingItemsRepository;
            _currencyRepository = currencyRepository;
            _streamingSettings = streamingSettings;
            _streamingClientSettings = streamingClientSettings;
            _globalLSUpdatesService = globalLSUpdatesService;
            _nigoService = nigoService;
            _fxCurrencyRatesService = fxCurrencyRatesService;
        }

        public async Task<IUser> Start(string username, string sessionId, CancellationToken cancellationToken = default)
        {
            var request = new InitialCallRequestDto { InterestingItems = InterestingItemsRepository.Keys.ToList() };
            var response = await _clientStartupEndpoint.Value.Initialize(request, cancellationToken);

            var user = _userFactory.Create();
            user.Authenticate(username, sessionId, false);
            // A reply without ClientAndTradingAccount maps a null account result. The second and
            // third arguments are false here, while UserAccountDetailsRefresher passes the user's
            // Roles.IsObsatoTradingUser and IsDigitalGoldUser in those places.
            user.FillWithAccountDetails(_mapper.Map<IUserAccountInformation>(response.ClientAndTradingAccount?.AccountResult), false, false, VenueType.Default);
            _interestingItemsRepository.Load(response.TranslationInterestingItems?.TranslationKeyValuePairs);
            _currencyRepository.Load(response.CurrencyLookup?.ApiLookupDTOList);
            // The user must be stored before the NIGO steps, which read it. Without a user,
            // NIGOService.Subscribe makes no contract subscription, and CheckIsNIGO returns false.
            _userRepository.SetUser(user);
            // Keeps the configured server URL and adapter but swaps in this session's username and
            // session id, before the listener starts.
            _streamingClientSettings.ReplaceSettings(new StreamingSettings(_streamingSettings.ServerUrl, username, sessionId, _streamingSettings.Adapter));
            _globalLSUpdatesService.StartListening();
            _nigoService.Subscribe();
            // Not awaited, so Start does not wait for the currency rates to load.
            _fxCurrencyRatesService.InitializeCurrencyRates().FireAndForget();
            // Awaited last, so Start completes only after the NIGO dialog, if shown, has been
            // answered. If its first button was chosen, the browser action has also run.
            await _nigoService.ShowLoginNIGOMessageIfNeeded();
            return user;
        }
    }
}
