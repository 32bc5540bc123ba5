using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SOLRIRO.FenvaRex.Core.Factories;
using SOLRIRO.FenvaRex.Core.Services;
using SOLRIRO.FenvaRex.Core.Settings;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO;
using SOLRIRO.FenvaRex.Endpoints.ClientPreferences.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Onboarding;
using Xunit;

namespace FenvaRex.Tests;

public class RestClientFactoryTests
{
    private sealed class Settings(Uri tradingApi, Uri onboarding) : IRestApiSettings
    {
        public Uri GetBaseAddress(ApiRoot root) => root == ApiRoot.Onboarding ? onboarding : tradingApi;
    }

    internal static (HttpListener Listener, Uri Address) StartListener()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var address = new Uri($"http://127.0.0.1:{port}/");
        var listener = new HttpListener();
        listener.Prefixes.Add(address.ToString());
        listener.Start();
        return (listener, address);
    }

    internal static async Task<(string Method, string Path, string Body)> ReplyOnce(HttpListener listener, string json)
    {
        var context = await listener.GetContextAsync();
        using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
        var request = (context.Request.HttpMethod, context.Request.Url!.AbsolutePath, await reader.ReadToEndAsync());
        var bytes = Encoding.UTF8.GetBytes(json);
        context.Response.ContentType = "application/json";
        await context.Response.OutputStream.WriteAsync(bytes);
        context.Response.Close();
        return request;
    }

    private static Uri ClosedPort() => new("http://127.0.0.1:9/");

    [Fact]
    public async Task Endpoint_client_posts_json_to_its_route_and_reads_the_reply()
    {
        var (listener, address) = StartListener();
        using var _ = listener;
        var service = new FenvaRexService(new RestClientFactory(new Settings(address, ClosedPort())));
        var endpoint = service.GetEndpoint<IClientPreferencesEndpoint>();

        var server = ReplyOnce(listener, "{\"Successful\":true}");
        var reply = await endpoint.Save(new SaveClientPreferenceRequestDTO(42, new ClientPreferenceDTO("Theme", "Dark")));
        var (method, path, body) = await server;

        Assert.Equal("POST", method);
        Assert.Equal("/tradingapi/v2/clientpreference/save", path);
        var json = JObject.Parse(body);
        Assert.Equal(42, (int)json["ClientAccountId"]);
        Assert.Equal("Theme", (string)json["ClientPreference"]!["Key"]);
        Assert.Equal("Dark", (string)json["ClientPreference"]!["Value"]);
        Assert.True(reply.Successful);
        Assert.Same(endpoint, service.GetEndpoint<IClientPreferencesEndpoint>());
    }

    [Fact]
    public async Task Onboarding_endpoint_is_sent_to_the_onboarding_root()
    {
        var (listener, address) = StartListener();
        using var _ = listener;
        var service = new FenvaRexService(new RestClientFactory(new Settings(ClosedPort(), address)));

        var server = ReplyOnce(listener, "[{\"Id\":7,\"Code\":\"GB\",\"Description\":\"United Kingdom\"}]");
        var countries = await service.GetEndpoint<IOnboardingEndpoint>().GetCountries();
        var (method, path, _) = await server;

        Assert.Equal("GET", method);
        Assert.Equal("/onboardingpartner/countries/", path);
        Assert.Equal("GB", Assert.Single(countries).Code);
    }
}
