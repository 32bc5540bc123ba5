/*
 * Holds one constant, a knockout level batch size of 10.
 */
namespace FenvaRex.Mobile.Core.Constants
{
	public static class KnockoutConstants
	{
		public const int KnockoutLevelsBatchCount = 10;
	}
}
