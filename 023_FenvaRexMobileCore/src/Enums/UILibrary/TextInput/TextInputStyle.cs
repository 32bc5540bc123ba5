/*
 * Declares a text input style enum with four members; Normal is zero and so the default.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.TextInput
{
    public enum TextInputStyle
    {
        Normal,
        ProfitLoss,
        QuickTradeQuantity,
        LoginAndTips
    }
}
