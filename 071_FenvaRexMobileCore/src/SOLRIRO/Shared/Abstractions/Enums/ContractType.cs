namespace SOLRIRO.Shared.Abstractions.Enums;

/// <summary>A contract's type; a number the app does not know reads as <see cref="Unknown"/>.</summary>
public enum ContractType
{
    Unknown
}
