
/*
 * Maps a watchlist membership flag to an image name: the solid star when on a watchlist, otherwise
 * the line star.
 */
namespace SOLRIRO.Watchlists.Application.StateManagers
{
	public class MarketOnWatchlistImageNameStateManager : ImageNameStateManagerBase<bool>
	{
		const string OnWatchlistImage = "Favourite_Star_Solid";
		const string OutOfWatchlistImage = "Favourite_Star_Line";

		public override string GetImageName(bool isOnWatchlist) => isOnWatchlist ? OnWatchlistImage : OutOfWatchlistImage;
	}
}
