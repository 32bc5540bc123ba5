/*
 * Empty marker interface for position types; it declares no members.
 */
namespace SOLRIRO.Portfolio.Contracts.Models.Interfaces
{
    public interface IPositionBase
    {
    }
}
