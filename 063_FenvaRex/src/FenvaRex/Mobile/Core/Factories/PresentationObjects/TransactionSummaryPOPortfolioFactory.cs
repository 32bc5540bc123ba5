using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Portfolio;
using FenvaRex.Mobile.Core.Models;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Converters.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Helpers.OrderConfirmation;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Portfolio.Application.Factories.PresentationObjects.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.PresentationObjects
{
    public class TransactionSummaryPOPortfolioFactory : ITransactionSummaryPOPortfolioFactory
    {
        private readonly ICashEquityTotalValueCalculator _cashEquityTotalValueCalculator;
        private readonly ICryptoTotalValueCalculator _cryptoTotalValueCalculator;
        private readonly IFormattedTextFactory _formattedTextFactory;
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IDecimalToCurrencyStringConverter _decimalToCurrencyStringConverter;
        private readonly IUserRepository _userRepository;

        public TransactionSummaryPOPortfolioFactory(
            ICashEquityTotalValueCalculator cashEquityTotalValueCalculator,
            ICryptoTotalValueCalculator cryptoTotalValueCalculator,
            IFormattedTextFactory formattedTextFactory,
            IDeviceInfoService deviceInfoService,
            IDecimalToCurrencyStringConverter decimalToCurrencyStringConverter,
            IUserRepository userRepository)
        {
            _cashEquityTotalValueCalculator = cashEquityTotalValueCalculator;
            _cryptoTotalValueCalculator = cryptoTotalValueCalculator;
            _formattedTextFactory = formattedTextFactory;
            _deviceInfoService = deviceInfoService;
            _decimalToCurrencyStringConverter = decimalToCurrencyStringConverter;
            _userRepository = userRepository;
        }

        public IPositionDetailsSummaryPO CreateForPositionDetails(
            IPositionsAggregate positionsAggregate,
            bool showCreatedAtInfo = false)
        {
            var roles = _userRepository.GetUser().Roles;
            return new PositionDetailsSummaryPO(
                OrderInfoOrigin.Position,
                positionsAggregate,
                _formattedTextFactory,
                showCreatedAtInfo,
                _deviceInfoService.Is12HourFormatEnabled)
            {
                ForceHideMargin = roles.IsDigitalGoldUser || roles.IsMT5User,
                ForceHideTransactionDetails = roles.IsMetalsUser
            };
        }

        public IPositionDetailsV2SummaryPO CreateForV2PositionDetails(
            IPositionsAggregate positionsAggregate,
            bool isNfaUser)
        {
            return positionsAggregate.Market.IsCryptoMarket()
                ? new CryptoPositionDetailsV2SummaryPO(
                    _cryptoTotalValueCalculator,
                    positionsAggregate,
                    _formattedTextFactory,
                    _deviceInfoService.Is12HourFormatEnabled)
                : new CashEquityPositionDetailsV2SummaryPO(
                    _cashEquityTotalValueCalculator,
                    positionsAggregate,
                    _formattedTextFactory,
                    _decimalToCurrencyStringConverter,
                    isNfaUser,
                    _deviceInfoService.Is12HourFormatEnabled);
        }
    }
}
