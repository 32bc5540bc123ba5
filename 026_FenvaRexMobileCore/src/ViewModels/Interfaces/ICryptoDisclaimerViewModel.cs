using SOLRIRO.Tools.Automation;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>A crypto screen with the clearing partner's disclaimer; confirmation screens name their own elements.</summary>
    public interface ICryptoDisclaimerViewModel : IDisclaimerViewModel
    {
        string ExplanatoryParagraphAccessibilityId => AutomationConstants.CryptoExplanatoryParagraph;

        string DisclaimerTextAccessibilityId => AutomationConstants.CryptoDisclaimerText;

        string DisclaimerImageAccessibilityId => AutomationConstants.CryptoDisclaimerImage;
    }
}
