/*
 * Bindable presentation of one knockout level: its formatted value, whether it is selected and
 * whether it is valid. Each property raises a change notification only when its value actually
 * changes.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Knockouts
{
    public class KnockoutLevelPO : POBase, IKnockoutLevelPO
    {
        private IFormattedDecimal _formattedValue;
        private bool _isSelected;
        /// <summary>
        /// A new level counts as valid until something sets IsValid to false.
        /// </summary>
        private bool _isValid = true;

        public IFormattedDecimal FormattedValue
        {
            get => _formattedValue;
            set => SetPropertyValue(ref _formattedValue, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetPropertyValue(ref _isSelected, value);
        }

        public bool IsValid
        {
            get => _isValid;
            set => SetPropertyValue(ref _isValid, value);
        }
    }
}
