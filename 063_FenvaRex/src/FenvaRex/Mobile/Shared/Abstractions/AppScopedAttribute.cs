/*
 * Marker attribute that applies to classes only. Subclasses do not inherit it.
 */
namespace FenvaRex.Mobile.Shared.Abstractions
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class AppScopedAttribute : Attribute
    {
    }
}
