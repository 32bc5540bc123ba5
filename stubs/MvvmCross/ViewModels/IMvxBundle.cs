// Stands in for MvvmCross (own code written from its callers).
using System.Collections.Generic;

namespace MvvmCross.ViewModels;

public interface IMvxBundle
{
    IDictionary<string, string> Data { get; }
}
