/*
 * When its Load runs, the module registers the charts service implementations in the DryIoc
 * container. Each goes through RegisterMany, so the class can be resolved through the service
 * types it implements rather than only by its concrete type.
 */
using SOLRIRO.Charts.Infrastructure.Algorithms;
using FenvaRex.Mobile.Core.Helpers;
using SOLRIRO.Charts.Infrastructure.Services;
using FenvaRex.Mobile.Core.Services;
using FenvaRex.Mobile.Core.Services.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.TimeEvents;
using FenvaRex.Mobile.Core.Services.OneClick;
using FenvaRex.Mobile.Core.Services.OneClick.Interfaces;
using DryIoc;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Shared.Infrastructure.Extensions;
using SOLRIRO.Shared.Infrastructure.IoC;

namespace SOLRIRO.Charts.Infrastructure.Configuration.Modules
{
    public class ServicesModules : IModule
    {
        public void Load(IContainer container)
        {
            // This group covers the time-event list and update services, price chart margin sizes,
            // highlighted price levels and the one-click trading switcher.
            container.RegisterMany<TimeEventListFactory>();
            container.RegisterMany<PriceChartMarginSizesService>();
            container.RegisterMany<TimeEventUpdateService>();
            container.RegisterMany<HighlightPriceLevelService>();
            container.RegisterMany<OneClickTradingSwitcherService>();

            // TimeZoneHelper answers requests for ITimeZoneHelper. CompressDecompressDataService
            // can only be built if some IChartsDataCompressor is registered in the container,
            // because its constructor asks for one.
            container.RegisterMany<TimeZoneHelper>();
            container.RegisterMany<LZCompressionAlgorithm>();
            container.RegisterMany<CompressDecompressDataService>();
        }
    }
}
