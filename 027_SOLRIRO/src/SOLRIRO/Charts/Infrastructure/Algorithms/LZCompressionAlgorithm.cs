/*
 * Implements the chart data compressor by delegating to LZString's byte-array compression and
 * decompression.
 */
using LZStringCSharp;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Infrastructure.Algorithms;

/// <summary>
/// Utilizes LZ string compression.
/// </summary>
public class LZCompressionAlgorithm : IChartsDataCompressor
{
    public byte[] Compress(string uncompressed)
    {
        return LZString.CompressToUint8Array(uncompressed);
    }

    /// <summary>
    /// Expects bytes produced by Compress, so a round trip through both methods restores the
    /// original string.
    /// </summary>
    public string Decompress(byte[] compressed)
    {
        return LZString.DecompressFromUint8Array(compressed);
    }
}
