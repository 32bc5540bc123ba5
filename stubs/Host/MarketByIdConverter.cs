// Part of the stand-in for the phone platform: a market in a typed JSON parameter may be given by its id (a number); it is read
// as the app's market of that id, as a screen that opens a ticket on a market passes it.
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Host;

public class MarketByIdConverter(Func<IMarketsRepository> markets) : JsonConverter<IMarket>
{
    public override bool CanWrite => false;

    public override IMarket ReadJson(JsonReader reader, Type objectType, IMarket existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
        var token = JToken.Load(reader);
        return token.Type == JTokenType.Integer
            ? markets().GetMarketById(new MarketId(token.Value<int>())).GetAwaiter().GetResult()
            : (IMarket)token.ToObject(AppContractResolver.ImplementationOf(typeof(IMarket)) ?? objectType,
                JsonSerializer.Create(new JsonSerializerSettings { ContractResolver = new AppContractResolver() }));
    }

    public override void WriteJson(JsonWriter writer, IMarket value, JsonSerializer serializer) => throw new NotSupportedException();
}
