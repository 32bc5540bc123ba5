/*
 * Empty marker interface; it declares no members.
 */
namespace SOLRIRO.Shared.Abstractions.PresentationObjects.Interfaces
{
    public interface IThemeRepositoryOwner
    {
    }
}
