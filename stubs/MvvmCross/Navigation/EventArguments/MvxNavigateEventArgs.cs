// Stands in for MvvmCross (own code written from its callers).
using System.Threading;

namespace MvvmCross.Navigation.EventArguments;

public class MvxNavigateEventArgs : IMvxNavigateEventArgs
{
    private readonly CancellationToken _cancellationToken;

    public MvxNavigateEventArgs(CancellationToken cancellationToken)
    {
        _cancellationToken = cancellationToken;
    }

    public bool Cancel => _cancellationToken.IsCancellationRequested;
}
