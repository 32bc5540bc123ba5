/*
 * A FormattedText that shows a live price as one run, or as two when the price has a superscript
 * part, and updates those runs in place as prices change. CreateWithSuperscript builds the initial
 * runs and shows placeholder text when no price is available. UpdatePriceAndState then rewrites
 * the text and state, adding the superscript run once when a later price first needs it.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace SOLRIRO.Markets.Contracts.Models;

public class MarketPriceFormattedText : FormattedText
{
    /// <summary>
    /// Positions within StyledTexts: the main price run comes first and the optional superscript
    /// run second. The two length constants tell the one-run layout from the two-run layout.
    /// </summary>
    private const int PriceIndex = 0;
    private const int SuperscriptIndex = 1;
    private const int MarketPriceWithoutSuperscriptLength = 1;
    private const int MarketPriceWithSuperscriptLength = 2;

    private MarketPriceFormattedText(params IStyledTextBase[] texts) : base(texts)
    {
    }

    private MarketPriceFormattedText(string text, LabelStyle style) : base(text, style)
    {
    }

    /// <summary>
    /// Last price value written, used to skip repeat updates. It is null after a null price.
    /// </summary>
    private decimal? _currentPrice;
    private readonly object _lockObject = new();

    /// <summary>
    /// Returns false only when the state is Normal and the value equals the last one written. Any
    /// other state rewrites the runs even when the value is unchanged. A null price sets the main
    /// text from a null value and stores null as the current price.
    /// </summary>
    public bool UpdatePriceAndState(IPriceFormattedDecimal price, PriceState newPriceState)
    {
        //skip the update of the texts if the price value is not modified
        if (newPriceState == PriceState.Normal && _currentPrice == price?.Value)
        {
            return false;
        }

        _currentPrice = price?.Value;

        StyledTexts[PriceIndex].UpdateText(price?.FormattedValue);
        StyledTexts[PriceIndex].UpdateState(newPriceState);

        var priceSuperscripttext = price?.FormattedSuperscriptValue;

        //If price superscript should exist and not existing, then add one label.
        if (!string.IsNullOrEmpty(priceSuperscripttext) && StyledTexts.Count == MarketPriceWithoutSuperscriptLength)
        {
            // The count check is repeated inside the lock, so concurrent callers add at most one
            // superscript run.
            lock (_lockObject)
            {
                //double check to see whether the label is not added by another thread
                if (StyledTexts.Count == MarketPriceWithoutSuperscriptLength)
                {
                    ClearCommonProperties();
                    // The superscript run takes the main run's style and the new state.
                    var superscriptText = price.CreateSuperscriptText(StyledTexts[PriceIndex].Style, newPriceState);
                    _styledTexts.Add(superscriptText);
                    UpdateProperties(superscriptText);
                }
            }
        }

        // If the superscript run already exists and the new price has no superscript, the run is
        // kept and its text is set to that null or empty value.
        if (StyledTexts.Count == MarketPriceWithSuperscriptLength)
        {
            StyledTexts[SuperscriptIndex].UpdateText(priceSuperscripttext);
            StyledTexts[SuperscriptIndex].UpdateState(newPriceState);
        }

        //any changes have been made to the price/state
        return true;
    }

    /// <summary>
    /// Null, or either empty decimal from FormattedDecimalFactory, yields a single run holding
    /// awaitingDataText. A later UpdatePriceAndState can then add the superscript run.
    /// </summary>
    public static MarketPriceFormattedText CreateWithSuperscript(IFormattedDecimal value, LabelStyle style, PriceState state, string awaitingDataText)
    {
        if (value == null || value == FormattedDecimalFactory.EmptyDecimal || value == FormattedDecimalFactory.EmptyPriceDecimal)
        {
            return new MarketPriceFormattedText(StyledTextFactory.Create(awaitingDataText, style, state));
        }

        var primarySuperscriptStyle = style.FindSuperscriptStyleIfNeeded();
        var styledTexts = value.GetStyledTextsWithSuperscript(style, primarySuperscriptStyle, state).ToArray();
        return new MarketPriceFormattedText(styledTexts);
    }
}
