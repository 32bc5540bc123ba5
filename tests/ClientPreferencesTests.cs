using DryIoc;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using Newtonsoft.Json.Linq;
using SOLRIRO.Markets.Application.Inputs;
using Xunit;

namespace FenvaRex.Tests;

public class ClientPreferencesTests
{
    [Fact]
    public async Task Preferences_are_saved_for_the_signed_in_client_account_and_read_back_in_their_type()
    {
        var app = AppTests.StartApp();
        using var listener = UserTests.ServeApi(app);
        await UserTests.SignIn(app, listener, UserTests.Account(100, $"[{UserTests.Trading(100, 401, 0, "CFD")}]"));
        var preferences = app.Container.Resolve<IClientPreferencesRepository>();

        // The trade confirmation switch (a bool) and the search filters (an object) as the screens save them.
        var server = RestClientFactoryTests.ReplyOnce(listener, "{\"Successful\":true}");
        Assert.True(await preferences.Save("TRADE_CONFIRMATION", false));
        var saved = JObject.Parse((await server).Body);
        Assert.Equal(100, (int)saved["ClientAccountId"]);
        Assert.Equal("False", (string)saved["ClientPreference"]!["Value"]);

        var filters = new FilterSettingsConfig { [SearchFilters.Spread] = true };
        server = RestClientFactoryTests.ReplyOnce(listener, "{\"Successful\":false}");
        Assert.False(await preferences.Save("SOLRIRO_filter_settings_config_key", filters));
        var filtersText = (string)JObject.Parse((await server).Body)["ClientPreference"]!["Value"];

        server = RestClientFactoryTests.ReplyOnce(listener, "{\"ClientPreference\":{\"Key\":\"TRADE_CONFIRMATION\",\"Value\":\"False\"}}");
        Assert.False((await preferences.Get<bool>("TRADE_CONFIRMATION")).Value);
        Assert.Equal("/tradingapi/v2/clientPreference", (await server).Path);

        server = RestClientFactoryTests.ReplyOnce(listener, new JObject { ["ClientPreference"] = new JObject { ["Value"] = filtersText } }.ToString());
        var read = (await preferences.Get<FilterSettingsConfig>("SOLRIRO_filter_settings_config_key")).Value;
        await server;
        Assert.True(read[SearchFilters.Spread]);
        Assert.False(read[SearchFilters.CFDS]);

        server = RestClientFactoryTests.ReplyOnce(listener, "{\"ClientPreference\":null}");
        Assert.Null(await preferences.Get<bool?>("TRADE_CONFIRMATION"));
        await server;
    }
}
