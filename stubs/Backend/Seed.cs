// Stand-in for the trading servers: the shape of the data file (data.json) that seeds the backend's state.
// Its parts are the app's own DTOs, so the file reads as the server's replies do.
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO;

namespace FenvaRex.Backend;

public class Seed
{
    public List<ApiLookupDTO> Currencies { get; set; } = new();
    public List<ApiClientApplicationMessageTranslationDTO> InterestingItems { get; set; } = new();
    public List<ApiPrimaryMarketTagDTO> Tags { get; set; } = new();
    public List<MarketSeed> Markets { get; set; } = new();
    public List<NewsSeed> News { get; set; } = new();
    public List<UserSeed> Users { get; set; } = new();

    /// <summary>Where the interesting items name <see cref="HostPlaceholder"/>, the backend's own address goes.</summary>
    public const string HostPlaceholder = "{host}";

    public void PlaceHost(Uri address)
    {
        foreach (var item in InterestingItems)
            item.Value = item.Value?.Replace(HostPlaceholder, address.GetLeftPart(UriPartial.Authority));
    }
}

/// <summary>A market: its information as the market endpoints send it, its tags, its mid price and spread (prices move around them),
/// and the share of a position's value held as margin.</summary>
public class MarketSeed
{
    public ApiMarketInformationDTO Information { get; set; }
    public int[] Tags { get; set; } = [];
    public decimal Price { get; set; }
    public decimal Spread { get; set; }
    public decimal MarginFactor { get; set; }

    /// <summary>For an FX market: the currency it prices (its market currency is the one it is priced in).</summary>
    public int BaseCurrencyId { get; set; }
}

public class NewsSeed
{
    public int StoryId { get; set; }
    public string Headline { get; set; }
    public string Story { get; set; }
    public DateTime PublishDate { get; set; }
    public int[] MarketIds { get; set; } = [];
}

/// <summary>A user: the login name the streaming and REST calls carry, the cash of each of its client accounts (by id), its accounts as the account
/// endpoint sends them, its first watchlists (market ids), the messages waiting for it and the message popup it is shown (none unless set).</summary>
public class UserSeed
{
    public string Name { get; set; }
    public Dictionary<int, decimal> Cash { get; set; } = new();
    public AccountInformationResponseDTO Account { get; set; }
    public Dictionary<string, int[]> Watchlists { get; set; } = new();
    public List<ClientCommunicationMessageDTO> Messages { get; set; } = new();
    public string Popup { get; set; }
}
