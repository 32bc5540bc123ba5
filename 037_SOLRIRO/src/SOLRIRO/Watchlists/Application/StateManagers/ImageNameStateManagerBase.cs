/*
 * Base for types that turn a state value of type T into an image name string.
 */
namespace SOLRIRO.Watchlists.Application.StateManagers
{
	public abstract class ImageNameStateManagerBase<T>
	{
		public abstract string GetImageName(T state);
	}
}
