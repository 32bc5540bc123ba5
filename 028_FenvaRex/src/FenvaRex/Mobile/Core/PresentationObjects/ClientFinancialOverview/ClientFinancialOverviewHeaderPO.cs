/*
 * Presentation object for a header with three option slots. Each slot has an option type, a
 * translated label and a value formatted from a margin object. UpdateHeaderOptions sets the types
 * and labels and always fills exactly three slots. Values are computed on every read through the
 * header strategy context, so they stay empty until a margin is assigned. Value change
 * notifications fire when the options or the margin are replaced. While subscribed, they also fire
 * when the margin raises PropertyChanged for the property that the strategy context maps to a
 * slot.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.ClientFinancialOverview;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview
{
    public sealed class ClientFinancialOverviewHeaderPO : POBase, IClientFinancialOverviewHeaderPO
    {
        private readonly IClientFinancialOverviewHeaderStrategyContext _clientFinancialOverviewHeaderContext;
        private readonly ClientFinancialOverviewType _clientFinancialOverviewType;

        private IMargin _margin;
        private ClientFinancialOverviewOptionType _firstOption;
        private ClientFinancialOverviewOptionType _secondOption;
        private ClientFinancialOverviewOptionType _thirdOption;
        private string _firstOptionText;
        private string _secondOptionText;
        private string _thirdOptionText;
        /// <summary>
        /// Decides whether the margin's PropertyChanged handler should be attached. The Margin
        /// setter, Subscribe and Unsubscribe all check it, so the handler is attached at most once.
        /// </summary>
        private bool _subscribed;
        private readonly IMvxCommand _expandCommand;
        private bool _isPreview;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewHeaderPO(INavigateToViewModelCommandBuilder<ClientFinancialOverviewViewModel> navigateToViewModelCommandBuilder,
                                               IClientFinancialOverviewHeaderStrategyContext clientFinancialOverviewHeaderContext,
                                               ClientFinancialOverviewType clientFinancialOverviewType,
                                               params ClientFinancialOverviewOptionType[] optionTypes)
        {
            _clientFinancialOverviewHeaderContext = clientFinancialOverviewHeaderContext;
            _clientFinancialOverviewType = clientFinancialOverviewType;
            // The expand command is built once here and reused for the life of the object.
            _expandCommand = navigateToViewModelCommandBuilder.BuildCommand();
            // Fills all three slots right away, so every slot property is set after construction
            // even when no option types are passed.
            UpdateHeaderOptions(optionTypes);
        }

        public ClientFinancialOverviewOptionType FirstOption
        {
            get => _firstOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => SetPropertyValue(ref _firstOption, value);
        }

        public ClientFinancialOverviewOptionType SecondOption
        {
            get => _secondOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => SetPropertyValue(ref _secondOption, value);
        }

        public ClientFinancialOverviewOptionType ThirdOption
        {
            get => _thirdOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => SetPropertyValue(ref _thirdOption, value);
        }
        
        public string FirstOptionText
        {
            get => _firstOptionText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => SetPropertyValue(ref _firstOptionText, value);
        }
        
        public string SecondOptionText
        {
            get => _secondOptionText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => SetPropertyValue(ref _secondOptionText, value);
        }
        
        public string ThirdOptionText
        {
            get => _thirdOptionText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => SetPropertyValue(ref _thirdOptionText, value);
        }

        public IMargin Margin
        {
            get => _margin;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The old margin is detached before it is replaced, and the new one is attached
                // only while subscribed. An unsubscribed header therefore never listens to a
                // margin, and a replaced margin stops notifying this object.
                if (_subscribed && _margin != null)
                    _margin.PropertyChanged -= MarginOnPropertyChanged;
                _margin = value;
                if (_subscribed && _margin != null)
                    _margin.PropertyChanged += MarginOnPropertyChanged;
                // There is no equality check, so reassigning the same margin still re-announces
                // all three values.
                RaiseValues();
            }
        }
        
        /// <summary>
        /// Values are computed on each read and never stored. Bindings learn of changes only
        /// through RaiseValues or MarginOnPropertyChanged.
        /// </summary>
        public string FirstValue => ValueOf(FirstOption);
        public string SecondValue => ValueOf(SecondOption);
        public string ThirdValue => ValueOf(ThirdOption);

        public bool Subscribed
        {
            get => _subscribed;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => SetPropertyValue(ref _subscribed, value);
        }
        
        public IMvxCommand ExpandCommand => _expandCommand;

        public bool IsPreview
        {
            get => _isPreview;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetPropertyValue(ref _isPreview, value);
        }
        
        private bool IsMarginAvailable => _margin != null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateHeaderOptions(params ClientFinancialOverviewOptionType[] optionTypes)
        {
            // Always walks three slots: types past the third are ignored, and missing ones become
            // Empty. For example, passing only A sets slot one to A, and slots two and three to
            // Empty with empty text.
            for (var index = 0; index < 3; index++)
                SetupConcreteOption(index, index < optionTypes.Length ? optionTypes[index] : ClientFinancialOverviewOptionType.Empty);
            // Changing the options changes which margin property each value reads, so all three
            // values are re-announced.
            RaiseValues();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Subscribe()
        {
            // A repeated call does nothing, which keeps the handler from being attached twice.
            if (Subscribed)
                return;
            // The flag is set before attaching, so a margin assigned later is hooked by the Margin
            // setter instead.
            Subscribed = true;
            if (_margin != null)
                _margin.PropertyChanged += MarginOnPropertyChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unsubscribe()
        {
            if (!Subscribed)
                return;
            Subscribed = false;
            if (_margin != null)
                _margin.PropertyChanged -= MarginOnPropertyChanged;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupConcreteOption(int index, ClientFinancialOverviewOptionType option)
        {
            // Empty slots skip the translation lookup and get empty text.
            var text = option == ClientFinancialOverviewOptionType.Empty
                ? string.Empty
                : _clientFinancialOverviewHeaderContext.GetOptionTranslation(_clientFinancialOverviewType, option);
            switch (index)
            {
                case 0:
                    FirstOption = option;
                    FirstOptionText = text;
                    break;
                case 1:
                    SecondOption = option;
                    SecondOptionText = text;
                    break;
                // Any index other than 0 or 1 lands in the third slot; UpdateHeaderOptions only
                // passes 0 to 2.
                default:
                    ThirdOption = option;
                    ThirdOptionText = text;
                    break;
            }
        }

        /// <summary>
        /// Without a margin every value is empty. Otherwise the strategy context formats the slot's
        /// option for this overview type, and Empty slots are formatted too.
        /// </summary>
        private string ValueOf(ClientFinancialOverviewOptionType option) =>
            IsMarginAvailable ? _clientFinancialOverviewHeaderContext.GetOptionFormattedText(_clientFinancialOverviewType, option, _margin) : string.Empty;

        private void RaiseValues()
        {
            RaisePropertyChanged(nameof(FirstValue));
            RaisePropertyChanged(nameof(SecondValue));
            RaisePropertyChanged(nameof(ThirdValue));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MarginOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Parallel arrays: index i pairs slot i's notification name with its current option
            // type.
            var names = new[] { nameof(FirstValue), nameof(SecondValue), nameof(ThirdValue) };
            var options = new[] { FirstOption, SecondOption, ThirdOption };
            for (var index = 0; index < options.Length; index++)
            {
                // Only slots whose mapped margin property matches the changed property are
                // re-announced. For example, if only the second slot maps to the changed name,
                // only SecondValue is raised.
                if (_clientFinancialOverviewHeaderContext.GetMarginPropertyName(_clientFinancialOverviewType, options[index]) == e.PropertyName)
                    RaisePropertyChanged(names[index]);
            }
        }
    }
}
