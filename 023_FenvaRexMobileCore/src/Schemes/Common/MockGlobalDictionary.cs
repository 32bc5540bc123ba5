/*
 * Keys for global resources: four strings equal to their own names through nameof, so renaming one
 * changes its value, and two int keys, 0 and 1.
 */
namespace FenvaRex.Mobile.Core.Schemes.Common
{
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
