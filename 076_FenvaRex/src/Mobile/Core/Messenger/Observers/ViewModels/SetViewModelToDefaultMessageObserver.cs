/*
 * Observer that, on each SetViewModelToDefaultMessage, sets the view model's
 * SetToDefaultOnViewStart flag instead of resetting the view model directly.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;

public class SetViewModelToDefaultMessageObserver : MessageObserver<SetViewModelToDefaultMessage>
{
    private readonly ISetToDefaultViewModel _viewModel;

    public override bool ShouldStopOnDisappearing => false;

    public SetViewModelToDefaultMessageObserver(ISetToDefaultViewModel viewModel) : base(false)
    {
        _viewModel = viewModel;
    }

    protected override Task OnMessageArrived(SetViewModelToDefaultMessage messageToHandle)
    {
        // Repeated messages before the view starts just set the same single flag again.
        _viewModel.SetToDefaultOnViewStart = true;
        return Task.CompletedTask;
    }
}
