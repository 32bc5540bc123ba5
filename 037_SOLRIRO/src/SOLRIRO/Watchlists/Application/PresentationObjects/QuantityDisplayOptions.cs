/*
 * Mutable holder for a has-value flag and a MarketStatusSummary. The flag starts false, and
 * nothing ties the two values together.
 */
using FenvaRex.Domain.Enums;

namespace SOLRIRO.Watchlists.Application.PresentationObjects {
  public class QuantityDisplayOptions {
    private bool _hasValue;
    private MarketStatusSummary _marketStatusSummary;

    public bool HasValue {
      get { return _hasValue; }
      set { _hasValue = value; }
    }

    public MarketStatusSummary MarketStatusSummary {
      get { return _marketStatusSummary; }
      set { _marketStatusSummary = value; }
    }
  }
}
