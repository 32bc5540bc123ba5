/*
 * Builds the screen shown after a crypto order has been placed, turning the place-order response,
 * market and fees passed in as navigation parameters into presentation objects for a header, a
 * trade summary and a cost summary. Prepare must run before InitializeViewModel. Prepare resolves
 * the crypto trading account code, builds the summary and header from the response, and fills the
 * order summary from a quantity-based calculation. InitializeViewModel then reads the direction
 * from the summary that Prepare built to decide whether a proceeds disclaimer is set. The three
 * commands are built once in the constructor, each from a builder given this instance as its data
 * context.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Shared.Abstractions.Providers;
using SOLRIRO.TradeTicketV2.Application.Commands;
using SOLRIRO.TradeTicketV2.Application.Factories;
using SOLRIRO.TradeTicketV2.Application.Models;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels;

public class CryptoOrderConfirmationViewModel :
    ChartContainerViewModelBase<ICryptoOrderConfirmationParams>,
    IPortfolioResultsScreen,
    ICryptoDisclaimerViewModel
{
    private readonly IDeviceInfoService _deviceInfoService;
    private readonly ICryptoOrderSummaryV2POFactory _cryptoOrderSummaryV2POFactory;
    private readonly ICryptoOrderSummaryV2Calculator _cryptoOrderSummaryV2Calculator;
    private readonly ICryptoDisclaimerProvider _cryptoDisclaimerProvider;
    private readonly IUserRepository _userRepository;
    private ICryptoOrderConfirmationSummaryPO _cryptoOrderConfirmationSummaryPO;
    private ICryptoOrderConfirmationHeaderPO _cryptoOrderConfirmationHeaderPO;
    private ICryptoOrderSummaryV2PO _orderSummaryPO;
    private string _currentTradingAccountCode;
    private string _proceedsDisclaimer;

    public CryptoOrderConfirmationViewModel(
        ICloseImmediatelyCommandBuilder closeImmediatelyCommandBuilder,
        IViewTransactionResultsCommandBuilder viewTransactionResultsCommandBuilder,
        INavigateToDisclosureCommandBuilder navigateToDisclosureCommandBuilder,
        IDeviceInfoService deviceInfoService,
        IChartContainerPOFactory chartContainerPOFactory,
        ICryptoOrderSummaryV2POFactory cryptoOrderSummaryV2POFactory,
        ICryptoOrderSummaryV2Calculator cryptoOrderSummaryV2Calculator,
        ICryptoDisclaimerProvider cryptoDisclaimerProvider,
        IUserRepository userRepository)
        : base(chartContainerPOFactory)
    {
        _deviceInfoService = deviceInfoService;
        _cryptoOrderSummaryV2POFactory = cryptoOrderSummaryV2POFactory;
        _cryptoOrderSummaryV2Calculator = cryptoOrderSummaryV2Calculator;
        _cryptoDisclaimerProvider = cryptoDisclaimerProvider;
        _userRepository = userRepository;
        // Each builder receives this view model before building, so the command it returns is
        // bound to this instance; the command properties are get-only and are never rebuilt.
        TradeAgainCommand = closeImmediatelyCommandBuilder.AttachDataContext(this).BuildCommand();
        NavigateToPositionsCommand = viewTransactionResultsCommandBuilder.AttachDataContext(this).BuildCommand();
        ShowDisclosureCommand = navigateToDisclosureCommandBuilder.AttachDataContext(this).BuildCommand();
    }

    public ICryptoOrderConfirmationSummaryPO CryptoOrderConfirmationSummaryPO
    {
        get => _cryptoOrderConfirmationSummaryPO;
        private set
        {
            // Equals skips the change notification when the same object is assigned again; the
            // other settable properties below use the same guard.
            if (Equals(_cryptoOrderConfirmationSummaryPO, value))
            {
                return;
            }

            _cryptoOrderConfirmationSummaryPO = value;
            RaisePropertyChanged(() => CryptoOrderConfirmationSummaryPO);
        }
    }

    public ICryptoOrderConfirmationHeaderPO CryptoOrderConfirmationHeaderPO
    {
        get => _cryptoOrderConfirmationHeaderPO;
        private set
        {
            if (Equals(_cryptoOrderConfirmationHeaderPO, value))
            {
                return;
            }

            _cryptoOrderConfirmationHeaderPO = value;
            RaisePropertyChanged(() => CryptoOrderConfirmationHeaderPO);
        }
    }

    public IMvxCommand TradeAgainCommand { get; }

    public IMvxCommand NavigateToPositionsCommand { get; }

    public IMvxCommand ShowDisclosureCommand { get; }

    public ICryptoOrderSummaryV2PO OrderSummaryPO
    {
        get => _orderSummaryPO;
        private set
        {
            if (Equals(_orderSummaryPO, value))
            {
                return;
            }

            _orderSummaryPO = value;
            RaisePropertyChanged(() => OrderSummaryPO);
        }
    }

    public string CurrentTradingAccountCode
    {
        get => _currentTradingAccountCode;
        private set
        {
            // An ordinal comparison means that assigning identical text, or null over null, raises
            // nothing, while null and an empty string count as different values.
            if (string.Equals(_currentTradingAccountCode, value, StringComparison.Ordinal))
            {
                return;
            }

            _currentTradingAccountCode = value;
            RaisePropertyChanged(() => CurrentTradingAccountCode);
        }
    }

    /// <summary>
    /// A fixed value: this screen always reports the completed-orders portfolio screen as its
    /// results target.
    /// </summary>
    public PortfolioScreen ResultsScreen => PortfolioScreen.CompletedOrders;

    public bool IsDisclaimerVisible => true;

    public string ProceedsDisclaimer
    {
        get => _proceedsDisclaimer;
        private set
        {
            if (string.Equals(_proceedsDisclaimer, value, StringComparison.Ordinal))
            {
                return;
            }

            _proceedsDisclaimer = value;
            RaisePropertyChanged(() => ProceedsDisclaimer);
        }
    }

    /// <summary>
    /// This is evaluated on every read by asking the disclosure command whether it can execute, and
    /// nothing in this class raises a change notification for it.
    /// </summary>
    public bool IsShowFullDisclosureVisible => ShowDisclosureCommand.CanExecute();

    public SOLRIRO.Shared.Abstractions.PresentationObjects.IZeroHashDisclaimerPO ZeroHashDisclaimer => _cryptoDisclaimerProvider.Disclaimer;

    /// <summary>
    /// These are explicit interface members, so the fixed accessibility ids are reachable only
    /// through ICryptoDisclaimerViewModel and not on the class itself.
    /// </summary>
    string ICryptoDisclaimerViewModel.ExplanatoryParagraphAccessibilityId => "CryptoConfirmationExplanatoryParagraph";
    string ICryptoDisclaimerViewModel.DisclaimerTextAccessibilityId => "CryptoConfirmationDisclaimerText";
    string ICryptoDisclaimerViewModel.DisclaimerImageAccessibilityId => "CryptoConfirmationDisclaimerImage";

    public override void Prepare(ICryptoOrderConfirmationParams parameter)
    {
        base.Prepare(parameter);

        var response = parameter.PlaceOrderV2Response;
        // The account code has to be resolved before the header is built, because the header takes
        // it; when no crypto account exists, an empty string is passed on.
        CurrentTradingAccountCode = GetTradingAccountCodeForCryptoMarket();

        CryptoOrderConfirmationSummaryPO = new CryptoOrderConfirmationSummaryPO(
            parameter.Market,
            response.Direction,
            response.OriginalQuantity,
            response.TriggerPrice);

        CryptoOrderConfirmationHeaderPO = new CryptoOrderConfirmationHeaderPO(
            response.OrderId.ToString(),
            response.LastChangedDateTimeUtc,
            CurrentTradingAccountCode,
            _deviceInfoService.Is12HourFormatEnabled
        );

        // The factory yields a fresh summary object that is then filled in place, from the
        // response's original quantity and trigger price together with the fee value taken from
        // the parameters.
        OrderSummaryPO = _cryptoOrderSummaryV2POFactory.Create();
        OrderSummaryPO.UpdateValue(_cryptoOrderSummaryV2Calculator.CalculateFromQuantity(
            response.OriginalQuantity,
            response.TriggerPrice,
            parameter.Fees.Value), 0);
    }

    protected override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();
        // This depends on Prepare having already set CryptoOrderConfirmationSummaryPO. For a sell
        // the provider's proceeds text is shown; any other direction stores null, which clears the
        // disclaimer.
        ProceedsDisclaimer = CryptoOrderConfirmationSummaryPO.Direction == Direction.Sell
            ? _cryptoDisclaimerProvider.ProceedsDisclaimer
            : null;
    }

    /// <summary>
    /// This searches only the trading accounts of the currently selected client account. If several
    /// accounts are of type Crypto, the first one in list order wins, and if none are, string.Empty
    /// is returned rather than null.
    /// </summary>
    private string GetTradingAccountCodeForCryptoMarket()
    {
        var cryptoTradingAccount = _userRepository.GetUser().TradingAccountsForCurrentlySelectedClientAccount
            .FirstOrDefault(acc => acc.TradingAccountType == AccountType.Crypto);

        return cryptoTradingAccount == null ? string.Empty : cryptoTradingAccount.TradingAccountCode;
    }
}
