/*
 * Holds the fixed content of a menu footer: a label taken once from Translate.String("Log Out") at
 * construction and the log-out command supplied by the caller, both exposed read-only.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu
{
    public class MenuFooterPO : POBase, IMenuFooterPO
    {
        private readonly IMvxAsyncCommand _logOutCommand;
        private readonly string _text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MenuFooterPO(IMvxAsyncCommand logOutCommand)
        {
            // The label is resolved here only, so a later change to Translate.String's output is
            // not picked up by an existing instance.
            _text = Translate.String("Log Out");

            _logOutCommand = logOutCommand;
        }

        public IMvxAsyncCommand LogOutCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _logOutCommand; }

        public string Text { [MethodImpl(MethodImplOptions.NoInlining)] get => _text; }
    }
}
