namespace FenvaRex.Mobile.Core.Utilities
{
    public static class ArrayUtils
    {
        public static T[] Enclose<T>(params T[] items) => items;
    }
}
