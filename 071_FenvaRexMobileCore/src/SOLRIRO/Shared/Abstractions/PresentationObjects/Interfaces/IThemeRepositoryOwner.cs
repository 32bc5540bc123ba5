namespace SOLRIRO.Shared.Abstractions.PresentationObjects.Interfaces
{
    /// <summary>Marks an object whose look follows the app's theme.</summary>
    public interface IThemeRepositoryOwner
    {
    }
}
