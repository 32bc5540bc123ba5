/*
 * Compresses chart data strings with LZString into Base64 text and restores them from that text,
 * as an IChartsDataCompressor.
 */
using SOLRIRO.Charts.Application.Services.Interfaces;
using LZStringCSharp;

namespace FenvaRex.Mobile.Core.Algorithms
{
    public class LZCompressionAlgorithm : IChartsDataCompressor
    {
        public string Compress(string data) => LZString.CompressToBase64(data);

        public string Decompress(string data) => LZString.DecompressFromBase64(data);
    }
}
