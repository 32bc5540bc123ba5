/*
 * Compresses chart settings text and encodes it as Base64, and decodes and decompresses it back.
 */
namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface ICompressDecompressDataService
    {
        string CompressAndEncodingSettingsToBase64(string chartSettings);
        string DecodeAndDecompressSettingsFromBase64(string chartSettingsInBase64);
    }
}
