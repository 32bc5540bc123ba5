/*
 * Surrounds text with <b> tags; a null value yields "<b></b>".
 */
namespace FenvaRex.Mobile.Core.Extensions
{
    public static class StringBoldExtensions
    {
        public static string WrapInBoldAttributes(this string value) => $"<b>{value}</b>";
    }
}
