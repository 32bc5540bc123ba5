// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.Presenters.Hints;

/// <summary>Asks the presenter to close everything above the root view model.</summary>
public class MvxPopToRootPresentationHint : MvxPresentationHint
{
    public MvxPopToRootPresentationHint(bool animated = true)
    {
        Animated = animated;
    }

    public bool Animated { get; }
}
