/*
 * Declares a chart theme provider class whose only members are two private string constants naming
 * a dark and a light theme.
 */
using Newtonsoft.Json;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Services.Common.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions.Factories.Interfaces;
using FenvaRex.Domain.Converters.Interfaces;
using FenvaRex.Domain.Helpers.Interfaces;

namespace FenvaRex.Mobile.Core.Helpers
{
    public class ChartThemeProvider : IChartThemeProvider
    {
        private const string DarkTheme = @"dark";
        private const string LightTheme = @"light";
    }
}
