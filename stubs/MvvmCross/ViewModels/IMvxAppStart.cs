// Stands in for MvvmCross (own code written from its callers).
using System.Threading.Tasks;

namespace MvvmCross.ViewModels;

public interface IMvxAppStart
{
    bool IsStarted { get; }
    Task StartAsync(object hint = null);
}
