namespace FenvaRex.Mobile.Core.Utilities;

public static class ArrayUtils
{
    /// <summary>Gathers the items into one array, e.g. to attach the same execution context values to several holders.</summary>
    public static T[] Enclose<T>(params T[] items) => items;
}
