namespace SOLRIRO.PriceAlerts.Contracts.Enums;

public enum State
{
    Create,
    Update
}
