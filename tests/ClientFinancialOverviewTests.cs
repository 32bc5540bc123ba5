using DryIoc;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Enums.Theme;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview;
using MvvmCross.ViewModels;
using Xunit;

namespace FenvaRex.Tests;

public class ClientFinancialOverviewTests
{
    private class LightTheme : IThemeRepository
    {
        public Theme CurrentTheme => Theme.Light;

        public System.Drawing.Color this[string colorKey] => System.Drawing.Color.Black;
    }

    private const string MarginJson = "{\"CurrencyIsoCode\":\"GBP\",\"NetEquity\":1000,\"OpenTradeEquity\":-25,\"Cash\":1025,\"Margin\":300," +
                                      "\"MarginIndicator\":30,\"TradableFunds\":700,\"TradingResource\":700,\"TotalMarginRequirement\":300}";

    [Fact]
    public async Task Customisation_previews_the_accounts_margin_and_saves_the_options_order_for_the_account_type()
    {
        var app = AppTests.StartApp();
        app.Container.RegisterInstance<IThemeRepository>(new LightTheme());
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));
        var served = RestClientFactoryTests.ReplyOnce(listener, MarginJson);

        var screen = (ClientFinancialOverviewCustomisationViewModel)app.Container.Resolve<IMvxViewModelLoader>().LoadViewModel(
            new MvxViewModelRequest(typeof(ClientFinancialOverviewCustomisationViewModel)), null);
        await screen.InitializeTask.Task;
        Assert.Equal("/tradingapi/v2/margin/ClientAccountMargin", (await served).Path);
        var header = (ClientFinancialOverviewHeaderPO)screen.ClientFinancialOverviewHeaderPO;
        Assert.Equal((ClientFinancialOverviewOptionType.NetEquity, ClientFinancialOverviewOptionType.PnL, ClientFinancialOverviewOptionType.AvailableToTrade),
            (header.FirstOption, header.SecondOption, header.ThirdOption));
        Assert.Equal(header.Margin.NetEquity.FormattedWithCurrencySymbol, header.FirstValue);
        Assert.Equal($"<font color=\"#000000\">{header.Margin.OpenTradeEquity.FormattedWithCurrencySymbol}</font>", header.SecondValue);

        // Cash (below the not-visible separator) is dragged to the top of the shown options: the third one drops out.
        var cash = screen.ClientFinancialOverviewOptions.IndexOf(screen.ClientFinancialOverviewOptions.Single(o => o.ClientFinancialOverviewOptionType == ClientFinancialOverviewOptionType.Cash));
        screen.UpdateOptionsOrder.Execute(new ListItemMoveIndices(cash, 2));

        Assert.Equal((ClientFinancialOverviewOptionType.Cash, ClientFinancialOverviewOptionType.NetEquity, ClientFinancialOverviewOptionType.PnL),
            (header.FirstOption, header.SecondOption, header.ThirdOption));
        Assert.Equal(header.Margin.Cash.FormattedWithCurrencySymbol, header.FirstValue);
        var saved = app.Container.Resolve<IClientFinancialOverviewOptionStrategyContext>().CreateClientFinancialOverviewOptionsFor(ClientFinancialOverviewType.Default);
        Assert.Equal(new[] { ClientFinancialOverviewOptionType.Cash, ClientFinancialOverviewOptionType.NetEquity, ClientFinancialOverviewOptionType.PnL },
            saved.Where(o => o.IsVisible).Select(o => o.ClientFinancialOverviewOptionType));
        Assert.False(saved.Single(o => o.ClientFinancialOverviewOptionType == ClientFinancialOverviewOptionType.AvailableToTrade).IsVisible);
    }
}
