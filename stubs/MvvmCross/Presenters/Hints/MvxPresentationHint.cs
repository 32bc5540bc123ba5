// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.Presenters.Hints;

public abstract class MvxPresentationHint
{
}
