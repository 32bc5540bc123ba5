/*
 * A bindable model for one spotlight step. It holds the text to show, which buttons appear, the
 * SpotlightKind it targets, four async hooks around the opening and closing animation, and the
 * commands behind Skip all and Next. Every settable value except NextButtonText is set through the
 * base SetProperty helper, so instances can be filled by object initializers and changed later.
 * RaiseCanExecuteChanged forwards to both commands together.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Enums.Spotlight;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Spotlight.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Spotlight
{
    public class SpotlightPO : POBase, ISpotlightPO
    {
        private string _title;
        private string _description;
        private bool _isSkipButtonHidden;
        private bool _isLast;
        private SpotlightKind _spotlightKind;

        private Func<Task> _beforeStartAnimation;
        private Func<Task> _afterStartAnimation;
        private Func<Task> _beforeEndAnimation;
        private Func<Task> _afterEndAnimation;

        private IMvxCommand _skipAllButtonClickCommand;
        private IMvxCommand _nextButtonClickCommand;
        /// <summary>
        /// Fixed at construction with no setter, so every step shows this same skip label, unlike
        /// NextButtonText.
        /// </summary>
        public string SkipAllButtonText { get; } = "Skip all";
        /// <summary>
        /// A plain auto-property that does not go through SetProperty; the catalogue replaces it
        /// with the localized Done text on final steps.
        /// </summary>
        public string NextButtonText { get; set; } = "Next";
        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public string Description { get => _description; set => SetProperty(ref _description, value); }
        public bool IsSkipButtonHidden { get => _isSkipButtonHidden; set => SetProperty(ref _isSkipButtonHidden, value); }
        public bool IsLast { get => _isLast; set => SetProperty(ref _isLast, value); }
        public SpotlightKind SpotlightKind { get => _spotlightKind; set => SetProperty(ref _spotlightKind, value); }
        public Func<Task> BeforeStartAnimation { get => _beforeStartAnimation; set => SetProperty(ref _beforeStartAnimation, value); }
        public Func<Task> AfterStartAnimation { get => _afterStartAnimation; set => SetProperty(ref _afterStartAnimation, value); }
        public Func<Task> BeforeEndAnimation { get => _beforeEndAnimation; set => SetProperty(ref _beforeEndAnimation, value); }
        public Func<Task> AfterEndAnimation { get => _afterEndAnimation; set => SetProperty(ref _afterEndAnimation, value); }
        public IMvxCommand SkipAllButtonClickCommand { get => _skipAllButtonClickCommand; set => SetProperty(ref _skipAllButtonClickCommand, value); }
        public IMvxCommand NextButtonClickCommand { get => _nextButtonClickCommand; set => SetProperty(ref _nextButtonClickCommand, value); }

        /// <summary>
        /// Re-evaluates Skip all and Next together. Both commands must be assigned first, because a
        /// null command here throws NullReferenceException.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            SkipAllButtonClickCommand.RaiseCanExecuteChanged();
            NextButtonClickCommand.RaiseCanExecuteChanged();
        }
    }
}
