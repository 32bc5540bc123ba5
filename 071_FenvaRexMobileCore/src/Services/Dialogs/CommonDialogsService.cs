/*
 * Shows a one-button information dialog through IDialogService, labelling the button with the
 * localized "Ok" text. The returned task is the dialog service's task, and the dialog result is
 * not used, so callers can only await completion.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Dialogs
{
    public class CommonDialogsService : ICommonDialogsService
    {
        private readonly IDialogService _dialogService;
        private readonly ILocalizationProvider _localizationProvider;

        public CommonDialogsService(IDialogService dialogService, ILocalizationProvider localizationProvider)
        {
            _dialogService = dialogService;
            _localizationProvider = localizationProvider;
        }

        public Task ShowInfoDialog(string title, string message) =>
            _dialogService.ShowDialog(DialogBuilder.Builder
                .AddTitle(title)
                .AddMessage(message)
                .AddFirstButton(_localizationProvider["Ok"])
                .Create());
    }
}
