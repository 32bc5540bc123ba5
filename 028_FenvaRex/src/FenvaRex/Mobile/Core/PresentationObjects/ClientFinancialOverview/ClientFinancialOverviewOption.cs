/*
 * Presentation object for one entry in an option list. Its text and type are fixed, while its
 * order and visibility can be changed and raise change notifications. The separator, empty and
 * movable flags are derived once from the type at construction, and a new entry starts not
 * visible.
 */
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
            _text = text;
            _order = initialOrder;
            _clientFinancialOverviewOptionType = optionType;
            // Both the visible and the not-visible separator types count as separators. The
            // entry's own IsVisible flag is separate and is set independently.
            _isSeparator = optionType == ClientFinancialOverviewOptionType.VisibleSeparator || optionType == ClientFinancialOverviewOptionType.NotVisibleSeparator;
            _isEmpty = optionType == ClientFinancialOverviewOptionType.Empty;
            // Only real options can be moved; separators and the Empty type stay in place. For
            // example, VisibleSeparator gives IsSeparator true and IsMovable false.
            _isMovable = !_isSeparator && !_isEmpty;
        }

        public string Text => _text;

        public int Order
        {
            get => _order;
            set => SetPropertyValue(ref _order, value);
        }

        public ClientFinancialOverviewOptionType ClientFinancialOverviewOptionType => _clientFinancialOverviewOptionType;

        public bool IsSeparator => _isSeparator;

        public bool IsMovable => _isMovable;

        public bool IsVisible
        {
            get => _isVisible;
            set => SetPropertyValue(ref _isVisible, value);
        }

        public bool IsEmpty => _isEmpty;
    }
}
