/*
 * Shows a list of campaigns with one of them selected. Prepare copies the list from the parameter
 * and records the selected campaign's position as InitialIndex. It then sets that campaign as
 * selected and starts the mark-as-read command for it. SelectionChangedCommand is the mark-as-read
 * command, with busy handling tied to this view model. DeleteCommand is the close command, built
 * with this view model as data context.
 */
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.InboxCampaign.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Menu.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Menu;

[TitleAttribute("InboxCampaignViewModelTitle")]
public class InboxCampaignViewModel : ResultViewModelBase<IInboxCampaignViewModelParameter, IInboxCampaignViewModelResult>,
    IInboxCampaignViewModel
{
    /// <summary>
    /// Position of the selected campaign in InboxCampaigns; -1 when IndexOf does not find it.
    /// </summary>
    private int _initialIndex;
    private IInboxCampaignPO? _selectedInboxCampaignPO;

    public InboxCampaignViewModel(
        IMarkAsReadCommandBuilder markAsReadCommandBuilder,
        ICloseInboxCampaignCommandBuilder closeInboxCampaignCommandBuilder)
    {
        SelectionChangedCommand = markAsReadCommandBuilder
            .AttachBusyHandlerType<IMarkAsReadCommandBuilder, InboxCampaignViewModel>(this)
            .BuildCommand();

        DeleteCommand = closeInboxCampaignCommandBuilder
            .AttachDataContext(this)
            .BuildCommand();

        InboxCampaigns = new CiObservableCollection<IInboxCampaignPO>();
    }

    public int InitialIndex
    {
        get => _initialIndex;
        set
        {
            if (_initialIndex == value)
            {
                return;
            }

            _initialIndex = value;
            RaisePropertyChanged(() => InitialIndex);
        }
    }

    public IMvxAsyncCommand DeleteCommand { get; }
    public IInboxCampaignPO? SelectedInboxCampaignPO
    {
        get => _selectedInboxCampaignPO;
        set
        {
            if (Equals(_selectedInboxCampaignPO, value))
            {
                return;
            }

            _selectedInboxCampaignPO = value;
            RaisePropertyChanged(() => SelectedInboxCampaignPO);
        }
    }

    public ICiObservableCollection<IInboxCampaignPO> InboxCampaigns { get; }

    public IMvxAsyncCommand<IInboxCampaignPO> SelectionChangedCommand { get; }

    public override void Prepare(IInboxCampaignViewModelParameter parameter)
    {
        base.Prepare(parameter);

        InboxCampaigns.ReplaceWith(parameter.InboxCampaigns);
        // The index is taken after the copy, so it points into this view model's list. For
        // example, a selected third item gives 2, and a campaign missing from the list gives -1.
        InitialIndex = InboxCampaigns.IndexOf(parameter.SelectedInboxCampaign);
        SelectedInboxCampaignPO = parameter.SelectedInboxCampaign;

        // The task is not awaited, so Prepare returns before marking as read completes.
        SelectionChangedCommand.ExecuteAsync(parameter.SelectedInboxCampaign);
    }
}
