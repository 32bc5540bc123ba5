// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.Plugin.Visibility;

public class MvxVisibilityValueConverter
{
}
