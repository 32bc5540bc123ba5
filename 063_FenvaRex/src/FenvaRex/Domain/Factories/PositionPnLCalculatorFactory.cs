/*
 * Picks the PnL calculator for a market from three injected instances. Every matching call gets
 * the same shared instance rather than a newly built one.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Factories
{
    /// <summary>
    /// Selects one of three PnL calculators based on market type and user role.
    /// </summary>
    [SingleInstanceIoCRegistration]
    public class PositionPnLCalculatorFactory : IPositionPnLCalculatorFactory
    {
        private readonly IPositionPnLCalculator _positionPnLCalculator;
        private readonly ICryptoPositionPnLCalculator _cryptoPositionPnLCalculator;
        private readonly ICashEquityPositionPnLCalculator _cashEquityPositionPnLCalculator;
        
        private readonly IUserRepository _userRepository;

        public PositionPnLCalculatorFactory(
            IPositionPnLCalculator positionPnLCalculator,
            ICryptoPositionPnLCalculator cryptoPositionPnLCalculator,
            ICashEquityPositionPnLCalculator cashEquityPositionPnLCalculator,
            IUserRepository userRepository)
        {
            _positionPnLCalculator = positionPnLCalculator;
            _cryptoPositionPnLCalculator = cryptoPositionPnLCalculator;
            _cashEquityPositionPnLCalculator = cashEquityPositionPnLCalculator;
            
            _userRepository = userRepository;
        }
        
        public IPnLCalculator Create(IMarket market)
        {
            // The crypto check comes first, so a crypto market gets the crypto calculator even for
            // a cash-equity user. The user lookup runs only for non-crypto markets.
            if (market.IsCryptoMarket())
            {
                return _cryptoPositionPnLCalculator;
            }

            // When no user can be resolved, TryGetUser fails and the default calculator is used.
            // The same happens for a user without the cash-equity role.
            if (_userRepository.TryGetUser(out var user) && user.Roles.IsCashEquityUser)
            {
                return _cashEquityPositionPnLCalculator;
            }

            return _positionPnLCalculator;
        }
    }
}
