/*
 * Names three device categories with fixed integer values zero to two.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
	public enum DeviceType
	{
		/// <summary>
		/// Explicit values keep each number stable if members are reordered.
		/// </summary>
		Mobile = 0,
		Tablet = 1,
		Desktop = 2
	}
}
