namespace FenvaRex.Mobile.Utilities;

/// <summary>Reads a nullable value in the try-get pattern.</summary>
public static class NullableExtensions
{
    public static bool TryGetValue<T>(this T? nullable, out T value) where T : struct
    {
        value = nullable.GetValueOrDefault();
        return nullable.HasValue;
    }
}
