// Stands in for MvvmCross (own code written from its callers): first-commit files import MvvmCross.Localization but use
// none of its types; this type keeps the namespace.
namespace MvvmCross.Localization;

internal static class MvxCulture
{
}
