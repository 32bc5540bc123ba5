/*
 * Declares a knockout level presentation object with a formatted value and settable selected and
 * valid flags.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces
{
    public interface IKnockoutLevelPO : IPOBase
    {
        public IFormattedDecimal FormattedValue { get; set; }
        public bool IsSelected { get; set; }
        public bool IsValid { get; set; }
    }
}
