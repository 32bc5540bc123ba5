// Stands in for MvvmCross (own code written from its callers).
using System.Threading.Tasks;

namespace MvvmCross.Commands;

public interface IMvxAsyncCommand<in T> : IMvxCommand<T>
{
    Task ExecuteAsync(T parameter);
}
