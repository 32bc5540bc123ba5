/*
 * Turns a string into compressed bytes and back again.
 */
namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface IChartsDataCompressor
    {
        byte[] Compress(string uncompressed);
        string Decompress(byte[] compressed);
    }
}
