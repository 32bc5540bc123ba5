/*
 * Takes an IChartsDataCompressor from the container through its constructor and keeps it in a
 * read-only field for the ICompressDecompressDataService implementation, so whichever compressor
 * is registered is the one this service holds.
 */
using SOLRIRO.Charts.Application.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration(false)]
    public class CompressDecompressDataService : ICompressDecompressDataService
    {
        private readonly IChartsDataCompressor _chartsDataCompressor;

        public CompressDecompressDataService(IChartsDataCompressor chartsDataCompressor) =>
            _chartsDataCompressor = chartsDataCompressor;
    }
}
