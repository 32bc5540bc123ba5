/*
 * String helpers for chart scripts: one pulls the market id out of an updateChartParameter call,
 * the other classifies a script by the chart method and parameter names it contains.
 */
using System;
using System.Linq;
using SOLRIRO.FenvaRex.Common.Extensions;
using Constants = SOLRIRO.Charts.Application.Constants;

namespace SOLRIRO.Charts.Application.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Takes the text after the first comma and strips closing parentheses and quotes:
        /// window.updateChartParameter('marketId','42') gives '42') then 42; an unparsable value
        /// gives 0, and a script without a comma throws IndexOutOfRangeException.
        /// </summary>
        public static int GetMarketIdFromScript(this string script)
        {
            int.TryParse(script.Split(',')[1].Trim(')').Trim('\''), out var marketId);
            return marketId;
        }

        public static string GetChartScriptType(this string script)
        {
            if (script.IsNullOrEmpty())
            {
                return null;
            }

            string GetChartScriptTypeInternal(string x, string[] substrings) => substrings
                .FirstOrDefault(substring => x.Contains(substring));

            // Parameter updates are checked first and return e.g. updateChartParameter_interval;
            // the first name in list order wins, so marketId beats interval when both occur.
            if (script.Contains(Constants.ChartMethods.UpdateChartParameterMethodName))
            {
                string[] stringsToLookFor =
                {
                    Constants.ChartMethods.ParameterNames.MarketId,
                    Constants.ChartMethods.ParameterNames.Interval,
                    Constants.ChartMethods.ParameterNames.HideMarketName,
                    Constants.ChartMethods.ParameterNames.PriceType,
                    Constants.ChartMethods.ParameterNames.ChartType,
                };

                var type = GetChartScriptTypeInternal(script, stringsToLookFor);
                if (!type.IsNullOrEmpty())
                {
                    return $"{Constants.ChartMethods.UpdateChartParameterMethodName}_{type}";
                }
            }

            string[] stringsToLookForGlobal =
            {
                Constants.ChartMethods.UpdateOrdersMethodName,
                Constants.ChartMethods.UpdatePositionsMethodName,
                Constants.ChartMethods.UpdateKnockoutPositionsMethodName,
                Constants.ChartMethods.ToggleMarketNameMethodName
            };

            // Otherwise the first listed method name contained in the script is returned, or null
            // when none matches.
            return GetChartScriptTypeInternal(script, stringsToLookForGlobal);
        }
    }
}
