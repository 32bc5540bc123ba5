using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview
{
    public class ClientFinancialOverviewOption : POBase, IClientFinancialOverviewOption
    {
        private readonly string _text;
        private int _order;
        private readonly ClientFinancialOverviewOptionType _clientFinancialOverviewOptionType;
        private readonly bool _isSeparator;
        private readonly bool _isMovable;
        private bool _isVisible;
        private readonly bool _isEmpty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientFinancialOverviewOption(string text, int initialOrder, ClientFinancialOverviewOptionType optionType)
        {
        }

        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public int Order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public ClientFinancialOverviewOptionType ClientFinancialOverviewOptionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public bool IsSeparator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public bool IsMovable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        public bool IsVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool IsEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
