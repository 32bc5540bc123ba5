/*
 * Static class that declares no members, so it adds no extension methods.
 */
namespace FenvaRex.Mobile.Core.Extensions.Chart
{
    public static class StringExtensions
    {
    }
}
