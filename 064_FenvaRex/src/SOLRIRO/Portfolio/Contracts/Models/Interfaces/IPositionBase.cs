namespace SOLRIRO.Portfolio.Contracts.Models.Interfaces;

/// <summary>What a close command takes: a single position or a positions aggregate.</summary>
public interface IPositionBase
{
}
