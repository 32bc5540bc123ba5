// Stands in for MvvmCross (own code written from its callers).
using System.Threading.Tasks;

namespace MvvmCross.ViewModels;

public interface IMvxViewModel : IMvxNotifyPropertyChanged
{
    void ViewCreated();
    void ViewAppearing();
    void ViewAppeared();
    void ViewDisappearing();
    void ViewDisappeared();
    void ViewDestroy(bool viewFinishing = true);

    void Prepare();
    Task Initialize();
    MvxNotifyTask InitializeTask { get; set; }
}
