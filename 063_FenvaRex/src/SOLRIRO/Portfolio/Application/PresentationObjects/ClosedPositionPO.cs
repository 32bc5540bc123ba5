/*
 * Holds the display state of one closed position for a data-bound list. The constructor fills the
 * values, and UpdateItem later copies a newer item's values over them. Each private or public
 * setter compares the new value with the old one and returns early when they match, so only real
 * changes raise PropertyChanged. The FormattedText properties are rebuilt on every read from the
 * current Money values and localized labels. The setters of their source values also notify them,
 * so bound views re-read them.
 */
using System;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.PresentationObjects;

public class ClosedPositionPO : POBase, IClosedPositionPO
{
    #region Constructor

    public ClosedPositionPO(
        long orderId,
        string marketName,
        Direction direction,
        IFormattedDecimal originalQuantity,
        IFormattedDecimal price,
        Money realisedProfitAndLoss,
        DateTime? executedDateTimeUtc,
        Money commissions,
        Money spreadCost,
        Money taxes,
        decimal? knockoutLevel,
        FormattedText formattedTextMarketName)
    {
        OrderId = orderId;
        // A null market name is shown as the localized "Waiting" text until UpdateItem supplies
        // one; an empty string is kept as it is.
        MarketName = marketName ?? LocalizationProvider["Waiting"];
        Direction = direction;
        OriginalQuantity = originalQuantity;
        Price = price;
        RealisedProfitAndLoss = realisedProfitAndLoss;
        ExecutedDateTimeUtc = executedDateTimeUtc;
        Commissions = commissions;
        SpreadCost = spreadCost;
        Taxes = taxes;
        KnockoutLevel = knockoutLevel;
        FormattedTextMarketName = formattedTextMarketName;
    }

    #endregion

    #region Properties

    /// <summary>
    /// OrderId and FormattedTextMarketName have no setter, so UpdateItem cannot change them and
    /// they keep their constructor values.
    /// </summary>
    public long OrderId { get; }

    public string MarketName
    {
        get;
        // Ordinal comparison means names that differ only in case still count as a change and
        // notify.
        private set { if (string.Equals(field, value, StringComparison.Ordinal)) { return; } field = value; RaisePropertyChanged(() => MarketName); }
    }

    public FormattedText FormattedTextMarketName { get; }

    public Direction Direction
    {
        get;
        // OrderTypeLabel is derived from Direction, so it is notified too; otherwise a bound label
        // would keep the old text.
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => OrderTypeLabel); RaisePropertyChanged(() => Direction); }
    }

    public IFormattedDecimal OriginalQuantity
    {
        get;
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => OriginalQuantity); }
    }

    public IFormattedDecimal Price
    {
        get;
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => Price); }
    }

    public Money RealisedProfitAndLoss
    {
        get;
        // ProfitAndLossFormatted is built from this value, so it is notified alongside it;
        // Commissions, SpreadCost and Taxes follow the same pattern for their formatted text.
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => ProfitAndLossFormatted); RaisePropertyChanged(() => RealisedProfitAndLoss); }
    }

    /// <summary>
    /// The localization key is the enum member's name as returned by ToString.
    /// </summary>
    public string OrderTypeLabel => LocalizationProvider[Direction.ToString()];

    /// <summary>
    /// Never assigned: the initializer sets null and there is no setter, so it always reads null.
    /// </summary>
    public DateTime? LastChangedDateTimeUtc { get; } = null;

    public DateTime? ExecutedDateTimeUtc
    {
        get;
        private set { if (Nullable.Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => ExecutedDateTimeUtc); }
    }

    public Money Commissions
    {
        get;
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => CommissionsFormatted); RaisePropertyChanged(() => Commissions); }
    }

    public Money SpreadCost
    {
        get;
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => SpreadCostFormatted); RaisePropertyChanged(() => SpreadCost); }
    }

    public Money Taxes
    {
        get;
        private set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => TaxesFormatted); RaisePropertyChanged(() => Taxes); }
    }

    /// <summary>
    /// Each read builds a new FormattedText from the current values and caches nothing, so a value
    /// set by UpdateItem shows up on the next read.
    /// </summary>
    public FormattedText ProfitAndLossFormatted => GetProfitAndLossFormatted();

    public FormattedText CommissionsFormatted => GetCommissionsFormatted();

    public FormattedText SpreadCostFormatted => GetSpreadCostFormatted();

    public FormattedText TaxesFormatted => GetTaxesFormatted();

    /// <summary>
    /// The constructor leaves these flags false; unlike the values above, they have public setters
    /// so the owner can set them without UpdateItem.
    /// </summary>
    public bool ShowCommissions
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => ShowCommissions); }
    }

    public bool ShowSpreadCost
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => ShowSpreadCost); }
    }

    public bool ShowTaxes
    {
        get;
        set { if (Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => ShowTaxes); }
    }

    public decimal? KnockoutLevel
    {
        get;
        private set { if (Nullable.Equals(field, value)) { return; } field = value; RaisePropertyChanged(() => KnockoutLevel); }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Copies every settable value from newItem; because each setter returns early on equal values,
    /// only properties that actually differ notify, in the order of these assignments.
    /// </summary>
    public void UpdateItem(IClosedPositionPO newItem)
    {
        MarketName = newItem.MarketName;
        Direction = newItem.Direction;
        OriginalQuantity = newItem.OriginalQuantity;
        Price = newItem.Price;
        RealisedProfitAndLoss = newItem.RealisedProfitAndLoss;
        ExecutedDateTimeUtc = newItem.ExecutedDateTimeUtc;
        Commissions = newItem.Commissions;
        SpreadCost = newItem.SpreadCost;
        KnockoutLevel = newItem.KnockoutLevel;
        ShowSpreadCost = newItem.ShowSpreadCost;
        ShowCommissions = newItem.ShowCommissions;
        ShowTaxes = newItem.ShowTaxes;
        Taxes = newItem.Taxes;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Builds "label, space, amount": the gray localized PnL label, then the white amount after
    /// AddSignForPositiveValue, which receives the raw value to decide on a sign; the raw value is
    /// also passed to Create.
    /// </summary>
    private FormattedText GetProfitAndLossFormatted()
    {
        return new FormattedText(
            StyledTextFactory.Create(LocalizationProvider["PnL"], LabelStyle.LightGray_15pt_Regular),
            StyledTextFactory.Space,
            StyledTextFactory.Create(RealisedProfitAndLoss.FormattedWithCurrencySymbol.AddSignForPositiveValue(RealisedProfitAndLoss.Value), LabelStyle.White_15pt_Regular,
                RealisedProfitAndLoss.Value)
            );
    }

    /// <summary>
    /// Same label-space-amount layout as the PnL text but without sign handling, so the amount
    /// appears exactly as FormattedWithCurrencySymbol gives it.
    /// </summary>
    private FormattedText GetCommissionsFormatted()
    {
        return new FormattedText(
            StyledTextFactory.Create(LocalizationProvider["Commissions"], LabelStyle.LightGray_15pt_Regular),
            StyledTextFactory.Space,
            StyledTextFactory.Create(Commissions.FormattedWithCurrencySymbol, LabelStyle.White_15pt_Regular)
        );
    }

    private FormattedText GetSpreadCostFormatted()
    {
        return new FormattedText(
            StyledTextFactory.Create(LocalizationProvider["SpreadCost"], LabelStyle.LightGray_15pt_Regular),
            StyledTextFactory.Space,
            StyledTextFactory.Create(SpreadCost.FormattedWithCurrencySymbol, LabelStyle.White_15pt_Regular)
        );
    }

    private FormattedText GetTaxesFormatted()
    {
        return new FormattedText(
            StyledTextFactory.Create(LocalizationProvider["Taxes"], LabelStyle.LightGray_15pt_Regular),
            StyledTextFactory.Space,
            StyledTextFactory.Create(Taxes.FormattedWithCurrencySymbol, LabelStyle.White_15pt_Regular)
        );
    }
    #endregion
}
