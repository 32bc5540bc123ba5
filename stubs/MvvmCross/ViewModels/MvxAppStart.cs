// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels;

/// <summary>Navigates once to the app's first view model.</summary>
public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
{
    private readonly IMvxNavigationService _navigationService;
    private int _started;

    public MvxAppStart(IMvxNavigationService navigationService)
    {
        _navigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
    }

    public bool IsStarted => Volatile.Read(ref _started) == 1;

    public async Task StartAsync(object hint = null)
    {
        if (Interlocked.CompareExchange(ref _started, 1, 0) == 1)
            return;
        try
        {
            if (!await _navigationService.Navigate<TViewModel>())
                throw new InvalidOperationException($"The presenter did not show {typeof(TViewModel).FullName}");
        }
        catch
        {
            Interlocked.Exchange(ref _started, 0);
            throw;
        }
    }
}
