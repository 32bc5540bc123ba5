// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.Navigation.EventArguments;

public interface IMvxNavigateEventArgs
{
    /// <summary>True once the navigation was cancelled; the view model loader then stops running the lifecycle.</summary>
    bool Cancel { get; }
}
