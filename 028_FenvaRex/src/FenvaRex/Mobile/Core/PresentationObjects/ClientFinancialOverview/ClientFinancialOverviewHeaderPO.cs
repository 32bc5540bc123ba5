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
        private bool _subscribed;
        private readonly IMvxCommand _expandCommand;
        private bool _isPreview;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewHeaderPO(INavigateToViewModelCommandBuilder<ClientFinancialOverviewViewModel> navigateToViewModelCommandBuilder,
                                               IClientFinancialOverviewHeaderStrategyContext clientFinancialOverviewHeaderContext,
                                               ClientFinancialOverviewType clientFinancialOverviewType,
                                               params ClientFinancialOverviewOptionType[] optionTypes)
        {
        }

        public ClientFinancialOverviewOptionType FirstOption
        {
            get => _firstOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }

        public ClientFinancialOverviewOptionType SecondOption
        {
            get => _secondOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }

        public ClientFinancialOverviewOptionType ThirdOption
        {
            get => _thirdOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }
        
        public string FirstOptionText
        {
            get => _firstOptionText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }
        
        public string SecondOptionText
        {
            get => _secondOptionText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }
        
        public string ThirdOptionText
        {
            get => _thirdOptionText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }

        public IMargin Margin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        
        public string FirstValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        public string SecondValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        public string ThirdValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        public bool Subscribed
        {
            get => _subscribed;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { }
        }
        
        public IMvxCommand ExpandCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        public bool IsPreview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        
        private bool IsMarginAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateHeaderOptions(params ClientFinancialOverviewOptionType[] optionTypes)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Subscribe()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unsubscribe()
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupConcreteOption(int index, ClientFinancialOverviewOptionType option)
        { }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MarginOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            
        }
    }
}
