// Stands in for MvvmCross (own code written from its callers).
using System.Collections.Generic;

namespace MvvmCross.ViewModels;

public class MvxBundle : IMvxBundle
{
    public MvxBundle(IDictionary<string, string> data = null)
    {
        Data = data ?? new Dictionary<string, string>();
    }

    public IDictionary<string, string> Data { get; }
}
