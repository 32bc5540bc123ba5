/*
 * One daily change as a number, points text and styled display text.
 */
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace SOLRIRO.Markets.Contracts.Models;

public record DailyChange(
    decimal DailyPriceChange,
    string DailyPointsChange,
    FormattedText FormattedDailyChange);
