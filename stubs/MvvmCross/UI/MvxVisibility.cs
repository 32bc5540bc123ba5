// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.UI;

public enum MvxVisibility
{
    Visible,
    Collapsed,
    Hidden
}
