/*
 * Describes a spotlight presentation object: title, description and button texts, skip-button
 * visibility, a last-item flag, its SpotlightKind, four async hooks before and after the start and
 * end animations, and skip-all and next commands. SkipAllButtonText is read-only, and
 * RaiseCanExecuteChanged lets the commands' executability be refreshed.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Enums.Spotlight;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces
{
    public interface ISpotlightPO : IPOBase
    {
        string SkipAllButtonText { get; }
        string NextButtonText { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        bool IsSkipButtonHidden { get; set; }
        bool IsLast { get; set; }
        SpotlightKind SpotlightKind { get; set; }
        Func<Task> BeforeStartAnimation { get; set; }
        Func<Task> AfterStartAnimation { get; set; }
        Func<Task> BeforeEndAnimation { get; set; }
        Func<Task> AfterEndAnimation { get; set; }
        IMvxCommand SkipAllButtonClickCommand { get; set; }
        IMvxCommand NextButtonClickCommand { get; set; }
        void RaiseCanExecuteChanged();
    }
}
