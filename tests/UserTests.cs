using System.Net;
using DryIoc;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Mobile.Core;
using MapsterMapper;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation;
using SOLRIRO.User.Contracts.Models;
using Xunit;

namespace FenvaRex.Tests;

public class UserTests
{
    internal sealed class LoopbackApi(Uri address) : IRestApiSettings
    {
        public Uri GetBaseAddress(ApiRoot root) => address;
    }

    private const string Accounts =
        "\"LegalParties\":[{\"PartyId\":2,\"PersonalEmailAddress\":\"second@example.com\"},{\"PartyId\":1,\"PersonalEmailAddress\":\"holder@example.com\"}]," +
        "\"AccountHolders\":[{\"PartyId\":1}],\"AccountOperators\":[],\"Contracts\":[],\"Restrictions\":[]";

    internal static async Task<IUser> SignIn(App app, string accountJson, int? targetClientAccountId = null)
    {
        using var listener = ServeApi(app);
        return await SignIn(app, listener, accountJson, targetClientAccountId);
    }

    internal static string Account(int clientAccountId, string tradingAccounts, string linked = "[]", long created = 1700000000) =>
        $"{{{Accounts},\"ClientAccounts\":[{ClientAccount(clientAccountId, created)}]," +
        $"\"TradingAccounts\":{tradingAccounts},\"LinkedClientAccounts\":{linked}}}";

    private static string ClientAccount(int id, long created) =>
        $"{{\"ClientAccountId\":{id},\"ClientAccountCurrency\":\"GBP\",\"ClientAccountCreationDate\":{{\"Seconds\":{created},\"Nanos\":5000}}}}";

    // A linked client account of an old-structure login, with its own login name.
    internal static string OldStructureLogin(int clientAccountId, int tradingAccountId) =>
        $"[{{{Accounts},\"LogonUser\":{{\"LogonUserName\":\"old-login\"}},\"ClientAccounts\":[{ClientAccount(clientAccountId, 1700000000)}]," +
        $"\"TradingAccounts\":[{Trading(clientAccountId, tradingAccountId, 0, "CFD")}],\"LinkedClientAccounts\":[]}}]";

    internal static string Trading(int clientAccountId, int id, int status, string type) =>
        $"{{\"ClientAccountId\":{clientAccountId},\"TradingAccountId\":{id},\"TradingAccountCode\":\"ta{id}\",\"TradingAccountStatus\":{status},\"TradingAccountType\":\"{type}\"}}";

    internal static HttpListener ServeApi(App app)
    {
        var (listener, address) = RestClientFactoryTests.StartListener();
        app.Container.RegisterInstance<IRestApiSettings>(new LoopbackApi(address));
        return listener;
    }

    // Sign-in's account load (its caller is not built): the account endpoint's reply, mapped by the app's maps, fills the signed-in user.
    internal static async Task<IUser> SignIn(App app, HttpListener listener, string accountJson, int? targetClientAccountId = null)
    {
        var server = RestClientFactoryTests.ReplyOnce(listener, accountJson);
        var dto = await app.Container.Resolve<IFenvaRexService>().GetEndpoint<IAccountInformationEndpoint>().GetClientAndTradingAccount();
        var (_, path, _) = await server;
        Assert.Equal("/tradingapi/v2/UserAccount/ClientAndTradingAccount", path);

        var user = app.Container.Resolve<IUserFactory>().Create();
        user.Authenticate("trader", "session-1", false);
        user.FillWithAccountDetails(app.Container.Resolve<IMapper>().Map<IUserAccountInformation>(dto), false, false, VenueType.Default, targetClientAccountId);
        app.Container.Resolve<IUserRepository>().SetUser(user);
        return user;
    }

    [Fact]
    public async Task Signed_in_user_trades_on_the_open_accounts_of_its_client_account()
    {
        var app = AppTests.StartApp();
        var user = await SignIn(app, Account(100, $"[{Trading(100, 401, 0, "CFD")},{Trading(100, 402, 1, "CFD")},{Trading(100, 403, 0, "Spread Betting")}]"));

        Assert.True(user.IsAuthenticated);
        Assert.Same(user, app.Container.Resolve<IUserRepository>().GetUser());
        Assert.Equal("holder@example.com", user.AccountInformation.PersonalEmailAddress);
        var ids = app.Container.Resolve<IUserAccountIdsProvider>();
        Assert.Equal(100, ids.GetCurrentClientAccountId());
        Assert.Equal(new[] { 401, 403 }, ids.GetTradingAccountIds());
        Assert.Equal(403, ids.GetTradingAccountId(AccountType.SpreadBetting));
        Assert.Equal("TA401", user.CurrentTradingAccountCode);
    }

    [Theory]
    [InlineData(null, 200)] // an old-structure login starts in its first linked client account
    [InlineData(100, 100)]
    [InlineData(999, 200)] // an unknown target falls back to the first account
    public async Task Signed_in_user_starts_in_the_requested_client_account(int? target, int expected)
    {
        var app = AppTests.StartApp();
        var user = await SignIn(app, Account(100, $"[{Trading(100, 401, 0, "CFD")}]", OldStructureLogin(200, 501)), target);

        Assert.Equal(expected, user.CurrentClientAccountId);
        Assert.Equal(expected == 200 ? 501 : 401, Assert.Single(app.Container.Resolve<IUserAccountIdsProvider>().GetTradingAccountIds()));
        Assert.Equal(expected == 200 ? "old-login" : "trader", user.LogonUsername);
    }

    [Theory]
    [InlineData(1700000000L)] // the creation date comes in seconds or in milliseconds since 1970
    [InlineData(1700000000000L)]
    public async Task Signed_in_users_account_creation_date_is_read_in_seconds_or_milliseconds(long created)
    {
        var user = await SignIn(AppTests.StartApp(), Account(100, $"[{Trading(100, 401, 0, "CFD")}]", created: created));

        Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20).AddTicks(50), user.AccountInformation.Regulatory.ClientAccountCreationDate);
    }

    [Fact]
    public void Account_ids_before_sign_in_are_empty_and_single_ids_are_refused()
    {
        var ids = AppTests.StartApp().Container.Resolve<IUserAccountIdsProvider>();

        Assert.Empty(ids.GetTradingAccountIds());
        Assert.ThrowsAny<Exception>(() => ids.GetCurrentClientAccountId());
    }
}
