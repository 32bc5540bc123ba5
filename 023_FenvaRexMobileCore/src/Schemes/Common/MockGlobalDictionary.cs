namespace FenvaRex.Mobile.Core.Schemes.Common
{
    /// <summary>The image and view keys the schemes name: an image key's text is the key; the view keys tell the text fields' states apart.</summary>
    public static class MockGlobalDictionary
    {
        public const string CheckboxImageKey = nameof(CheckboxImageKey);

        public const string CheckmarkImageKey = nameof(CheckmarkImageKey);

        public const string RadiobuttonImageKey = nameof(RadiobuttonImageKey);

        public const string RadiobuttonCheckedImageKey = nameof(RadiobuttonCheckedImageKey);

        public const int CsQuestionKey = 0;

        public const int PhoneNumberInputViewKey = 1;
    }
}
