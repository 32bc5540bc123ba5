namespace SOLRIRO.Watchlists.Application.StateManagers
{
	/// <summary>Gives the name of the image that shows a state.</summary>
	public abstract class ImageNameStateManagerBase<T>
	{
		public abstract string GetImageName(T state);
	}
}
