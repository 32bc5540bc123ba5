using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace FenvaRex.Mobile.Core.Common
{
    public class DialogBuilder : IDialogBuilder
    {
        private readonly IDialog _dialog;

        private DialogBuilder()
        {}

        public static IDialogBuilder Builder => new DialogBuilder(
        );
    }
}
