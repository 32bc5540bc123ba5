using FenvaRex.Domain.Enums;

namespace SOLRIRO.Watchlists.Application.PresentationObjects {
  public class QuantityDisplayOptions {
    private bool _hasValue;
    private MarketStatusSummary _marketStatusSummary;

    public bool HasValue {
      set { _hasValue = value; }
    }

    public MarketStatusSummary MarketStatusSummary {
      set { _marketStatusSummary = value; }
    }
  }
}
