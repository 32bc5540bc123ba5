/*
 * Asynchronous guarded command builder that holds an open-browser action injected through the
 * constructor. It declares no other members.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Commands.Settings.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Services.Telemetry.Interfaces;
using SOLRIRO.Analytics.Application;

namespace FenvaRex.Mobile.Core.Commands.Settings.ChartSettings
{
    public class OpenTradingViewWebPageCommandBuilder : AsyncGuardedCommandBuilder, IOpenTradingViewWebPageCommandBuilder
    {
        #region Fields

        /// <summary>
        /// The builder's only dependency, used for opening a browser and set once in the
        /// constructor.
        /// </summary>
        private readonly IOpenBrowserAction _openBrowserAction;

        #endregion Fields

        #region Constructors

        public OpenTradingViewWebPageCommandBuilder(IOpenBrowserAction openBrowserAction)
        {
            _openBrowserAction = openBrowserAction;
        }

        #endregion Constructors
    }
}
