/*
 * Disclaimer view model whose three accessibility ids default, through interface members with
 * bodies, to fixed crypto automation constants, so implementers need not supply them.
 */
using SOLRIRO.Tools.Automation;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface ICryptoDisclaimerViewModel : IDisclaimerViewModel
    {
        string ExplanatoryParagraphAccessibilityId => AutomationConstants.CryptoExplanatoryParagraph;

        string DisclaimerTextAccessibilityId => AutomationConstants.CryptoDisclaimerText;

        string DisclaimerImageAccessibilityId => AutomationConstants.CryptoDisclaimerImage;
    }
}
