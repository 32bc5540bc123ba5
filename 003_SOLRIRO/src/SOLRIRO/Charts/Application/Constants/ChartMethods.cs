/*
 * Builds JavaScript snippets that the app sends to the web chart and holds the names both sides
 * use. Public GetMethodFor overloads turn a time frame, chart type, price type or market id into a
 * call of window.updateChartParameter, with private GetMethod overloads choosing how the value is
 * written. Nested classes list the events the chart reports and the parameter names, and a
 * dictionary pairs each parameter with an event.
 */
using System;
using System.Collections.Generic;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Extensions;
using FenvaRex.Domain.Extensions.EnumExtensions;
using Domain = FenvaRex.Domain.Enums.Chart;

namespace SOLRIRO.Charts.Application.Constants
{
    public static class ChartMethods
    {
        /// <summary>
        /// Templates whose {0} slot callers fill with the call's argument; the bare names below let
        /// StringExtensions recognise such calls inside a script.
        /// </summary>
        public const string UpdatePositionsMethodFormat = "updatePositions({0})";
        public const string UpdateOrdersMethodFormat = "updateOrders({0})";
        public const string UpdateKnockoutPositionsMethodFormat = "updateKnockoutPositions({0})";
        public const string SetChartSettings = "window.chartSettings={0}";

        public const string UpdatePositionsMethodName = "updatePositions";
        public const string UpdateOrdersMethodName = "updateOrders";
        public const string UpdateKnockoutPositionsMethodName = "updateKnockoutPositions";
        public const string ToggleMarketNameMethodName = "toggleMarketName";
        public const string UpdateChartParameterMethodName = "updateChartParameter";
        private const string UpdateChartParameterMethodFormat = "window.updateChartParameter('{0}',{1})";

        /// <summary>
        /// Time frames go through GetChartValue and the string overload, so the value is quoted:
        /// OneDay becomes window.updateChartParameter('interval','1D').
        /// </summary>
        public static string GetMethodFor(Domain.TimeFrame timeFrame)
        {
            return GetMethod("interval", timeFrame.GetChartValue());
        }

        public static string GetMethodFor(ChartType chartType)
        {
            return GetMethod("chartType", chartType);
        }

        public static string GetMethodFor(PriceType priceType)
        {
            return GetMethod("priceType", priceType);
        }

        /// <summary>
        /// The id is converted to text first, so it is quoted like a string: 42 gives
        /// window.updateChartParameter('marketId','42').
        /// </summary>
        public static string GetMethodForMarketId(int marketId)
        {
            return GetMethod("marketId", marketId.ToString());
        }

        /// <summary>
        /// Enums are written via their GetIntValue result, which picks one of the non-generic
        /// overloads below.
        /// </summary>
        private static string GetMethod<TEnum>(string parameterName, TEnum parameterValue)
            where TEnum : Enum
        {
            return GetMethod(parameterName, parameterValue.GetIntValue());
        }

        private static string GetMethod(string parameterName, string parameterValue)
        {
            return string.Format(UpdateChartParameterMethodFormat, parameterName, "'" + parameterValue + "'");
        }

        /// <summary>
        /// bool.ToString gives True or False, lowered here to the JavaScript literals true and
        /// false.
        /// </summary>
        private static string GetMethod(string parameterName, bool parameterValue)
        {
            return string.Format(UpdateChartParameterMethodFormat, parameterName, parameterValue.ToString().ToLowerInvariant());
        }
        
        /// <summary>
        /// Integers are inserted without quotes, so 2 yields
        /// window.updateChartParameter('chartType',2).
        /// </summary>
        private static string GetMethod(string parameterName, int parameterValue)
        {
            return string.Format(UpdateChartParameterMethodFormat, parameterName, parameterValue);
        }

        public static class ChartEvents
        {
            public const string ChartLoaded = "chartLoaded";
            public const string ChartStyleChanged = "chartStyleChanged";
            public const string IntervalChanged = "intervalChanged";
            public const string PriceTypeChanged = "priceTypeChanged";
            public const string CloseTrade = "closeTrade";
            public const string CancelOrder = "cancelOrder";
            public const string SaveChartSettings = "saveChartSettings";
            public const string SymbolLoaded = "symbolLoaded";

            /// <summary>
            /// The five event names counted as chart-ready signals; CloseTrade, CancelOrder and
            /// SaveChartSettings are not among them.
            /// </summary>
            public static readonly string[] ChartReadyEvents =
            {
                SymbolLoaded,
                ChartLoaded,
                ChartStyleChanged,
                IntervalChanged,
                PriceTypeChanged
            };

            /// <summary>
            /// Maps each parameter name to the event with which it is paired; HideMarketName has no
            /// entry, so a lookup for it finds nothing.
            /// </summary>
            public static readonly Dictionary<string, string> ChartEventMatching
                = new Dictionary<string, string>
                {
                    { ParameterNames.MarketId, SymbolLoaded },
                    { ParameterNames.PriceType, PriceTypeChanged },
                    { ParameterNames.Interval, IntervalChanged },
                    { ParameterNames.ChartType, ChartStyleChanged },
                };
        }

        public static class ParameterNames
        {
            public const string MarketId = "marketId";
            public const string Interval = "interval";
            public const string HideMarketName = "hideMarketName";
            public const string PriceType = "priceType";
            public const string ChartType = "chartType";
        }
    }
}
