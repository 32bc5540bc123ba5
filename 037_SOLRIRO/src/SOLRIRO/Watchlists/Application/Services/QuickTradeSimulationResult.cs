namespace SOLRIRO.Watchlists.Application.Services;

/// <summary>The outcome of a quick trade's simulation: whether the server accepted it and its price adjustment.</summary>
public class QuickTradeSimulationResult
{
    public QuickTradeSimulationResult(bool isSuccessful, decimal adjustValue)
    {
        IsSuccessful = isSuccessful;
        AdjustValue = adjustValue;
    }

    public bool IsSuccessful { get; }

    public decimal AdjustValue { get; }
}
