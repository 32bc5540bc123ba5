/*
 * Normalises decimal number text for input fields, using the number format, maximum value and
 * validation regex from an INumberFormatInfoRepository. GetDecimalAndFractionalParts walks the
 * text once. It skips spaces, tracks one minus sign and the first decimal separator, and appends
 * each digit only while a regex built from the current decimal places accepts the candidate. The
 * first rejected digit ends the scan. Changing MaxDecimalPlaces rebuilds that regex at once, while
 * the allow-negative flag is read on each character during the scan.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace FenvaRex.Mobile.Core.Helpers
{
    public class CiDecimalTextInputFormatterHelper
    {
        private readonly INumberFormatInfoRepository _numberFormatInfoRepository;
        /// <summary>
        /// Read once from the repository at construction and never refreshed afterwards.
        /// </summary>
        private readonly decimal _maxAllowedValue;

        private const char NonBreakingSpace = '\u00A0';
        private const char BreakingSpace = ' ';
        private const string MinusSign = "-";
        private const string MinusFormat = "-{0}";
        private const string FullDecimalFormat = "{0}{1}{2}";
        private const string Zero = "0";
        private const string One = "1";
        private const string ZeroAndSeparator = "0{0}";
        private const string SeparatorWithZeroFormat = "{0}0";

        /// <summary>
        /// Mutable settings: the setters below keep _regex in step with _maxDecimalPlaces.
        /// </summary>
        private int _maxDecimalPlaces;
        private bool _allowNegativeValues;
        private Regex _regex;

        public CiDecimalTextInputFormatterHelper(INumberFormatInfoRepository numberFormatInfoRepository, int maxDecimalPlaces, bool allowNegativeValues)
        {
            _numberFormatInfoRepository = numberFormatInfoRepository;
            _maxAllowedValue = _numberFormatInfoRepository.MaximumValue;
            _maxDecimalPlaces = maxDecimalPlaces;
            _allowNegativeValues = allowNegativeValues;

            UpdateRegex();
        }

        /// <summary>
        /// Negative values are disallowed by default, so a minus sign in the input is dropped.
        /// </summary>
        public CiDecimalTextInputFormatterHelper(INumberFormatInfoRepository numberFormatInfoRepository, int maxDecimalPlaces)
            : this(numberFormatInfoRepository, maxDecimalPlaces, false)
        {
        }

        public string GetFormattedDecimal(decimal value)
        {
            // The decimal is printed with the repository's NumberFormatInfo and then run through
            // the same parser as typed input, so the same digit, separator and sign rules apply.
            GetDecimalAndFractionalParts(value.ToString(_numberFormatInfoRepository.NumberFormatInfo), false,
                out var decimalValue, out var fractionalValue, out _, out _);

            // The fraction is joined with the repository's DecimalSeparator, and only when it is
            // non-empty.
            var builder = new StringBuilder(decimalValue);
            AppendDecimalPartIfExist(fractionalValue, builder);
            return builder.ToString();
        }

        /// <summary>
        /// Pads the fractional part with zeros up to decimalPlaces and returns true only when
        /// padding was added; otherwise result is the input unchanged. With separator '.' and 3
        /// places, "12.5" has 1 fractional digit and becomes "12.500". "12" has no separator, so
        /// "." plus "000" gives "12.000".
        /// </summary>
        public bool TryAddTrailingZeros(string value, int decimalPlaces, out string result)
        {
            result = value;
            if (string.IsNullOrEmpty(value) || decimalPlaces <= 0)
            {
                return false;
            }

            var separator = _numberFormatInfoRepository.DecimalSeparator;
            var separatorIndex = value.IndexOf(separator, StringComparison.Ordinal);
            // Everything after the separator counts as a fractional digit, and the separator's own
            // length is subtracted.
            var fractionalDigits = separatorIndex < 0 ? 0 : value.Length - separatorIndex - separator.Length;
            if (fractionalDigits >= decimalPlaces)
            {
                return false;
            }

            result = (separatorIndex < 0 ? value + separator : value) + new string('0', decimalPlaces - fractionalDigits);
            return true;
        }

        public int MaxDecimalPlaces
        {
            set
            {
                var maxDecimalPlaces = value;
                // An equal value returns early, so the regex is rebuilt only on a real change.
                if (_maxDecimalPlaces == maxDecimalPlaces) return;

                _maxDecimalPlaces = maxDecimalPlaces;

                UpdateRegex();
            }
        }

        public bool AllowNegativeValues
        {
            set
            {
                var allowNegativeValues = value;
                // The regex does not depend on this flag; the scan reads _allowNegativeValues
                // directly.
                if (_allowNegativeValues == allowNegativeValues) return;

                _allowNegativeValues = allowNegativeValues;

                UpdateRegex();
            }
        }

        private Regex Regex
        {
            set
            {
                var regex = value;
                if (Equals(_regex, regex)) return;

                _regex = regex;
            }
        }

        /// <summary>
        /// Splits inputText into integer and fractional digit strings. hasDigitsInFractionalPart
        /// becomes true once a non-zero fractional digit is kept. canAppendMinus ends false if a
        /// minus appeared anywhere in the text.
        /// </summary>
        private void GetDecimalAndFractionalParts(string inputText,
            bool canTruncateTrailingZeroes,
            out string decimalValue,
            out string fractionalValue,
            out bool hasDigitsInFractionalPart,
            out bool canAppendMinus)
        {

            // Decided before the scan; it gates both leading-zero steps after the loop.
            var removeStartingZeroes = inputText.StartsWithNonZeroAndSeparator(_numberFormatInfoRepository);

            var numberFormatInfo = _numberFormatInfoRepository.NumberFormatInfo;

            // These sizes are initial capacities only; the actual limits come from the regex
            // checks in the loop.
            var decimalPartStringBuilder = new StringBuilder(_numberFormatInfoRepository.MaximumDigits);
            var fractionalPartStringBuilder = new StringBuilder(_maxDecimalPlaces);

            var addNegativeSign = false;

            var foundSeparator = false;
            var hasDecimalDigits = false;
            canAppendMinus = true;
            hasDigitsInFractionalPart = false;

            for (var i = 0; i < inputText.Length; i++)
            {
                var c = inputText[i];

                // Regular and non-breaking spaces are skipped, so text grouped with spaces, such
                // as "1 234", scans as 1234.
                if (c.Equals(Convert.ToChar(NonBreakingSpace))
                    || c.Equals(Convert.ToChar(BreakingSpace)))
                {
                    continue;
                }

                // Only the first minus counts, wherever it appears, and later minus signs fall
                // through every branch and are dropped. For example, "12-" with negatives allowed
                // ends as "-12".
                if (c.ToString().Equals(MinusSign)
                    && canAppendMinus)
                {
                    canAppendMinus = false;
                    addNegativeSign = _allowNegativeValues;
                }
                else if (char.IsDigit(c))
                {
                    // A digit keeps the sign only when a minus has already been seen and negatives
                    // are allowed.
                    addNegativeSign = (hasDecimalDigits || !canAppendMinus)
                                      && _allowNegativeValues;

                    if (foundSeparator)
                    {
                        // The candidate is the integer part, the separator and the fraction with
                        // this digit added. If the regex rejects it, the scan stops and the rest
                        // of the input is discarded.
                        if (!_regex.Match(FullDecimalFormat.FormatWithoutCulture(decimalPartStringBuilder, numberFormatInfo.NumberDecimalSeparator, $"{fractionalPartStringBuilder}{c}"))
                            .Success)
                        {
                            break;
                        }

                        if (!hasDigitsInFractionalPart
                            && c != '0')
                        {
                            hasDigitsInFractionalPart = true;
                        }

                        fractionalPartStringBuilder.Append(c);
                    }
                    else
                    {
                        // The integer candidate is always built with a leading minus. For example,
                        // digits "12" plus '3' give "-123", and both regex patterns allow an
                        // optional leading minus.
                        var tempString = FullDecimalFormat.FormatWithoutCulture(MinusFormat.FormatWithoutCulture(decimalPartStringBuilder), string.Empty, c);

                        var regexMatch = _regex.Match(tempString);

                        if (!regexMatch.Success)
                        {
                            break;
                        }

                        var convertedNumber = Convert.ToDecimal(regexMatch.Value);

                        if (convertedNumber <= _maxAllowedValue)
                        {
                            fractionalPartStringBuilder.Clear();
                            decimalPartStringBuilder.Append(c);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else if (i > 0
                         && decimalPartStringBuilder.Length > 0
                         && _maxDecimalPlaces > 0
                         && c.ToString().Equals(numberFormatInfo.NumberDecimalSeparator,
                             StringComparison.InvariantCulture))
                {
                    if (decimalPartStringBuilder[0] == '-'
                        && decimalPartStringBuilder.Length == 1)
                    {
                        decimalPartStringBuilder.Append(Zero);
                    }

                    // A separator is accepted only after the first position, after at least one
                    // integer digit, and only when decimal places are allowed; otherwise it is
                    // dropped. So the 5 in ".5" is treated as an integer digit, and repeated
                    // separators change nothing.
                    foundSeparator = true;
                }
            }

            // Without a separator, leading zeros are stripped when removeStartingZeroes is set,
            // keeping one zero if nothing else remains. For example, "007" becomes "7" and "000"
            // becomes "0".
            if (removeStartingZeroes
                && !foundSeparator)
            {
                while (decimalPartStringBuilder.Length > 0 && decimalPartStringBuilder[0] == '0')
                {
                    decimalPartStringBuilder.Remove(0, 1);
                }

                if (decimalPartStringBuilder.Length == 0)
                {
                    decimalPartStringBuilder.Append(Zero);
                }
            }

            // The minus is inserted only now, after zero stripping, because the integer builder
            // holds no sign during the scan.
            AppendNegativeSignToStartIfNeeded(addNegativeSign, decimalPartStringBuilder);

            // This runs after the minus is inserted, so RemoveFirstZeroIfNeeded may receive text
            // that starts with '-'.
            RemoveFirstDigitsIfOriginalStringStartedWithZero(removeStartingZeroes && foundSeparator, decimalPartStringBuilder);

            decimalValue = decimalPartStringBuilder.ToString();
            fractionalValue = fractionalPartStringBuilder.ToString();
        }

        private void UpdateRegex()
        {
            // The quantifier text, for example "{2}" for two decimal places, is appended after the
            // repository's DecimalValidationRegex.
            var decimalPlaceholder = @"{" + _maxDecimalPlaces + @"}";

            // Zero or negative places give a pattern of an optional minus and digits only.
            // Otherwise the pattern is an optional minus, a literal 0, DecimalValidationRegex and
            // the quantifier.
            var regexValue = Math.Max(_maxDecimalPlaces, 0) == 0
                ? $@"^(-?){Zero}$|^(-?)[0-9]+$"
                : $@"^(-?){Zero}{_numberFormatInfoRepository.DecimalValidationRegex}{decimalPlaceholder}$";

            Regex = new Regex(regexValue);
        }

        private void AppendNegativeSignToStartIfNeeded(bool addNegativeSign, StringBuilder decimalPartStringBuilder)
        {
            if (addNegativeSign)
            {
                decimalPartStringBuilder.Insert(0, MinusSign);
            }
        }

        private void RemoveFirstDigitsIfOriginalStringStartedWithZero(bool handleStartingZeros, StringBuilder decimalPartStringBuilder)
        {
            if (!handleStartingZeros)
            {
                return;
            }

            decimalPartStringBuilder.RemoveFirstZeroIfNeeded(_numberFormatInfoRepository);
        }

        private void AppendDecimalPartIfExist(string value, StringBuilder decimalPartStringBuilder)
        {
            // A null or empty fraction appends nothing, so no bare trailing separator is produced.
            if (!(value?.Any() ?? false))
            {
                return;
            }

            decimalPartStringBuilder.Append(_numberFormatInfoRepository.DecimalSeparator)
                .Append(value);
        }
    }
}
