namespace FenvaRex.Mobile.Core.Extensions
{
    public static class FormattedTextExtensions
    {
    }
}
