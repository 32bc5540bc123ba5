/*
 * Turns chart settings text into a compact Base64 string and back, pairing the injected compressor
 * with Base64 so the stored result is plain text. Both directions return an empty string for null
 * or empty input and for any exception, which is logged at debug level. Callers therefore cannot
 * tell a failure apart from empty settings.
 */
using NLog;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Charts.Infrastructure.Services;

[SingleInstanceIoCRegistration(false)]
public class CompressDecompressDataService(IChartsDataCompressor chartsDataCompressor) : ICompressDecompressDataService
{
    public string CompressAndEncodingSettingsToBase64(string chartSettings)
    {
        if (string.IsNullOrEmpty(chartSettings))
        {
            return string.Empty;
        }

        try
        {
            var bytes = chartsDataCompressor.Compress(chartSettings);

            // Base64FormattingOptions.None keeps the output on one line with no inserted line
            // breaks.
            return Convert.ToBase64String(bytes, Base64FormattingOptions.None);
        }
        catch (Exception exception)
        {
            AnotarLogger.DebugException("Method: 'String CompressAndEncodingSettingsToBase64(String)'. Line: ~31. " + exception.Message, exception);
            return string.Empty;
        }
    }

    public string DecodeAndDecompressSettingsFromBase64(string chartSettingsInBase64)
    {
        if (string.IsNullOrEmpty(chartSettingsInBase64))
        {
            return string.Empty;
        }

        try
        {
            // Malformed Base64 throws FormatException here, which the catch below turns into an
            // empty string.
            var decompressedInput = Convert.FromBase64String(chartSettingsInBase64);

            return chartsDataCompressor.Decompress(decompressedInput);
        }
        catch (Exception exception)
        {
            AnotarLogger.DebugException("Method: 'String DecodeAndDecompressSettingsFromBase64(String)'. Line: ~50. " + exception.Message, exception);
            return string.Empty;
        }
    }

    /// <summary>
    /// One static logger shared by all instances and named after this class.
    /// </summary>
    private static readonly Logger AnotarLogger = LogManager.GetCurrentClassLogger();
}
