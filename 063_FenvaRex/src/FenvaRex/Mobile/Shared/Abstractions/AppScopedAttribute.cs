namespace FenvaRex.Mobile.Shared.Abstractions
{
    /// <summary>Marks a class of which the app keeps one instance for its whole run.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class AppScopedAttribute : Attribute
    {
    }
}
