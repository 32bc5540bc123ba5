namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    /// <summary>
    /// Used for compression or decompression of chart settings.
    /// </summary>
    public interface ICompressDecompressDataService
    {
        /// <summary>
        /// Compressing and encoding settings to Base64 encoded string.
        /// </summary>
        string CompressAndEncodingSettingsToBase64(string chartSettings);

        /// <summary>
        /// Decoding and decompress settings from Base64 encoded string.
        /// </summary>
        string DecodeAndDecompressSettingsFromBase64(string chartSettingsInBase64);
    }
}
