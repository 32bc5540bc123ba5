namespace FenvaRex.Domain.Enums;

/// <summary>Currency ids of the server's currency lookup that the app tests for.</summary>
public enum CurrencyCode
{
    JYE = 11,
}
