/*
 * Builds styled FormattedText for market names and related labels. A plain name becomes one styled
 * run. A knockout name that contains a direction name is split into three runs, so the direction
 * part carries a Buy or Sell style. Crypto markets and cash equity corporate actions get the name,
 * a space and an icon whose color is taken from the name's label style. The overloads that take a
 * transaction holder or a market choose the crypto path first and otherwise fall through to
 * CreateMarketName.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Schemes;
using FenvaRex.Mobile.Core.Schemes.Labels;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Shared.Abstractions.UiLibrary.Extensions;

namespace SOLRIRO.Markets.Contracts.Factories;

public class FormattedTextFactory : IFormattedTextFactory
{
    /// <summary>
    /// Falls back to plain text when the market is not a knockout, or when GetKnockoutDirectionName
    /// gives null or empty.
    /// </summary>
    public FormattedText CreateMarketName(string marketName, bool isKnockout, LabelStyle labelStyle = LabelStyle.Black16)
    {
        if (!isKnockout)
        {
            return marketName.ToFormattedText(labelStyle);
        }

        var knockoutDirectionName = marketName.GetKnockoutDirectionName();

        if (!knockoutDirectionName.IsNullOrEmpty())
        {
            return CreateMarketNameForKnockoutWithDirection(marketName, knockoutDirectionName, labelStyle);
        }

        return marketName.ToFormattedText(labelStyle);
    }

    /// <summary>
    /// A null Market on the holder counts as neither crypto nor knockout, so the name is rendered
    /// plain. The name is always read from the holder, not from its market.
    /// </summary>
    public FormattedText CreateMarketNameWithOptionalDisclaimer(IKnockoutTransactionHolder transactionHolder, LabelStyle labelStyle = LabelStyle.Black16)
    {
        var marketName = transactionHolder.GetMarketName();
        return transactionHolder.Market?.IsCryptoMarket() == true ? CreateMarketNameForCrypto(marketName, labelStyle) : CreateMarketName(marketName, transactionHolder.Market?.IsKnockout ?? false, labelStyle);
    }

    /// <summary>
    /// Crypto is checked before knockout, so a crypto knockout market gets the crypto tag, not the
    /// direction highlight.
    /// </summary>
    public FormattedText CreateMarketNameWithOptionalDisclaimer(IMarket market, LabelStyle labelStyle = LabelStyle.Black16)
    {
        return market.IsCryptoMarket() ? CreateMarketNameForCrypto(market.Name, labelStyle) : CreateMarketName(market.Name, market.IsKnockout, labelStyle);
    }
    
    /// <summary>
    /// Produces the guaranteed label, a space, then every run of the trigger price text in order.
    /// The trigger price keeps its own styling.
    /// </summary>
    public FormattedText CreateGuaranteedTakeProfitStopLoss(string guaranteedText, FormattedText triggerPriceFormattedText, LabelStyle labelStyle = LabelStyle.Default)
    {
        var textList = new List<IStyledTextBase> { StyledTextFactory.Create(guaranteedText, labelStyle, 1), StyledTextFactory.Space};
        textList.AddRange(triggerPriceFormattedText.StyledTexts);
        return new FormattedText(textList.ToArray());
    }
    
    public FormattedText CreateMarketNameForCashEquityCorporateAction(string marketName, LabelStyle labelStyle = LabelStyle.Black16)
    {
        // The icon is created in Grey14, but its text color is then overwritten with the color of
        // the name's style, so the icon and the name share a color.
        var cashEquityPortfolioIconLabel = StyledImageFactory.Create("Corporate_Action", LabelStyle.Grey14, 0);
        var dividerStyle = Schemes.Label[labelStyle];
        cashEquityPortfolioIconLabel.SetStyledProperty(StyledProperty.TextColor, dividerStyle.TextColor);

        return new FormattedText(
            StyledTextFactory.Create(marketName, labelStyle),
            StyledTextFactory.Space,
            cashEquityPortfolioIconLabel);
    }

    /// <summary>
    /// directionName must occur in marketName, and its first occurrence is used. For example, "ABC
    /// UP XYZ" with " UP " gives an index of 3 and an offset of 7. That splits into "ABC", " UP "
    /// styled as Buy, and "XYZ".
    /// </summary>
    private FormattedText CreateMarketNameForKnockoutWithDirection(string marketName, string directionName, LabelStyle labelStyle)
    {
        var directionNameStartIndex = marketName.IndexOf(directionName, StringComparison.InvariantCulture);
        var length = directionName.Length;
        var knockoutTextOffset = directionNameStartIndex + length;
        // Only the exact string " UP ", spaces included, maps to Buy. Any other direction name is
        // styled as Sell.
        var directionValue = directionName == " UP " ? Direction.Buy : Direction.Sell;

        return new FormattedText(
            StyledTextFactory.Create(marketName[..directionNameStartIndex], labelStyle),
            StyledTextFactory.Create(marketName.Substring(directionNameStartIndex, length), labelStyle, directionValue),
            StyledTextFactory.Create(marketName[knockoutTextOffset..], labelStyle));
    }

    /// <summary>
    /// Same layout as the corporate action label, but with the crypto tag image in its own style,
    /// recolored to the name's text color.
    /// </summary>
    private FormattedText CreateMarketNameForCrypto(string marketName, LabelStyle labelStyle = LabelStyle.Black16)
    {
        var cryptoPortfolioIconLabel = StyledImageFactory.Create("ZeroHash_Tag", LabelStyle.BlackZeroHashTag, 0);
        var dividerStyle = Schemes.Label[labelStyle];
        cryptoPortfolioIconLabel.SetStyledProperty(StyledProperty.TextColor, dividerStyle.TextColor);

        return new FormattedText(
            StyledTextFactory.Create(marketName, labelStyle),
            StyledTextFactory.Space,
            cryptoPortfolioIconLabel);
    }
}
