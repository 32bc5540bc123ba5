// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.Base;

public static class MvxDisposableExtensions
{
    public static void DisposeIfDisposable(this object thing)
    {
        if (thing is IDisposable disposable)
            disposable.Dispose();
    }
}
