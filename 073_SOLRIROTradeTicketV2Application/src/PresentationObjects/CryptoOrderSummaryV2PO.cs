/*
 * Builds the displayed summary of a crypto order: an estimated value-or-quantity line, fees and a
 * total. Each line is a localized label plus a formatted value, and together they form three rows
 * for the view. UpdateValue picks the first line according to the order's quantity type, fills the
 * change-notifying properties, and then rebuilds SummaryItems from them. Reset replays the default
 * summary given to the constructor. Because the constructor itself calls Reset, that default is
 * read immediately.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using MvvmCross.Base;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects
{
    public class CryptoOrderSummaryV2PO : POBase, ICryptoOrderSummaryV2PO
    {
        /// <summary>
        /// Passed straight to UpdateValue by Reset, which reads its QuantityType directly, so the
        /// constructor needs a non-null value here.
        /// </summary>
        private readonly ICryptoOrderSummaryV2 _defaultOrderSummary;
        private readonly ILocalizationProvider _localizationProvider;
        private string _estimatedValue;
        private string _estimatedValueLabel;
        private Money _fees;
        private string _feesValue;
        private string _feesValueLabel;
        private string _totalValue;
        private string _totalValueLabel;

        public CryptoOrderSummaryV2PO(ICryptoOrderSummaryV2 defaultOrderSummary, ILocalizationProvider localizationProvider)
        {
            _defaultOrderSummary = defaultOrderSummary;
            _localizationProvider = localizationProvider;
            SummaryItems = new CiObservableCollection<IOrderSummaryItemPO>();
            Reset();
        }

        public string EstimatedValue
        {
            get => _estimatedValue;
            private set
            {
                if (string.Equals(_estimatedValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                _estimatedValue = value;
                RaisePropertyChanged(() => EstimatedValue);
            }
        }

        public string EstimatedValueLabel
        {
            get => _estimatedValueLabel;
            private set
            {
                if (string.Equals(_estimatedValueLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _estimatedValueLabel = value;
                RaisePropertyChanged(() => EstimatedValueLabel);
            }
        }

        public Money Fees
        {
            get => _fees;
            private set
            {
                if (_fees == value)
                {
                    return;
                }

                _fees = value;
                RaisePropertyChanged(() => Fees);
            }
        }

        public string FeesValue
        {
            get => _feesValue;
            private set
            {
                if (string.Equals(_feesValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                _feesValue = value;
                RaisePropertyChanged(() => FeesValue);
            }
        }

        public string FeesValueLabel
        {
            get => _feesValueLabel;
            private set
            {
                if (string.Equals(_feesValueLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _feesValueLabel = value;
                RaisePropertyChanged(() => FeesValueLabel);
            }
        }

        public string TotalValue
        {
            get => _totalValue;
            private set
            {
                if (string.Equals(_totalValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                _totalValue = value;
                RaisePropertyChanged(() => TotalValue);
            }
        }

        public string TotalValueLabel
        {
            get => _totalValueLabel;
            private set
            {
                if (string.Equals(_totalValueLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _totalValueLabel = value;
                RaisePropertyChanged(() => TotalValueLabel);
            }
        }

        /// <summary>
        /// Always false, so this summary never asks for the estimated-value title that the cash
        /// equity summary can show.
        /// </summary>
        public bool IsEstimatedValueTitleVisible => false;
        public OrderSummaryType OrderSummaryType => OrderSummaryType.Crypto;

        public ICiObservableCollection<IOrderSummaryItemPO> SummaryItems { get; }

        /// <summary>
        /// decimalPlaces is used only on the quantity branch. Reset relies on its default of 0.
        /// </summary>
        public void UpdateValue(ICryptoOrderSummaryV2 orderSummary, int decimalPlaces = 0)
        {
            switch (orderSummary.QuantityType)
            {
                // Cash orders show an estimated money amount. Every other quantity type falls to
                // default and shows an estimated quantity.
                case MarketOrderQuantityType.Cash:
                    EstimatedValue = orderSummary.EstimatedValue.FormattedWithCurrencySymbol;
                    EstimatedValueLabel = _localizationProvider["CryptoTradeEstimatedValue"];
                    break;
                default:
                    // The quantity is passed through TruncateWithSpecifiedDecimalPlaces with
                    // decimalPlaces before being turned into a string.
                    EstimatedValue = orderSummary.EstimatedQuantity
                        .TruncateWithSpecifiedDecimalPlaces(decimalPlaces).FromDecimalToString();
                    EstimatedValueLabel = _localizationProvider["CryptoTradeEstimatedQuantity"];
                    break;
            }

            // The raw Money is kept alongside its formatted text, so callers can read the amount
            // without parsing FeesValue.
            Fees = orderSummary.Fees;
            FeesValue = orderSummary.Fees.FormattedWithCurrencySymbol;
            // Labels are looked up again on every update rather than cached.
            FeesValueLabel = _localizationProvider["CryptoTradeFees"];
            TotalValueLabel = _localizationProvider["CryptoTradeTotal"];
            TotalValue = orderSummary.TotalValue.FormattedWithCurrencySymbol;

            // Only SummaryItems is notified, because IsEstimatedValueTitleVisible is constant
            // here.
            SummaryItems.ReplaceWith(GetSummaryItems());
            RaisePropertyChanged("SummaryItems");
        }

        public void Reset()
        {
            UpdateValue(_defaultOrderSummary);
        }

        /// <summary>
        /// Always exactly three rows: estimate, fees, total. The first two share one pair of
        /// styles, and the total row uses the same styles as the cash equity total row.
        /// </summary>
        private ICiObservableCollection<IOrderSummaryItemPO> GetSummaryItems()
        {
            var summaryItems = new CiObservableCollection<IOrderSummaryItemPO>
            {
                ProduceConfirmationOrderSummary(EstimatedValueLabel,
                    LabelStyle.SOLRIROTemplates_MarketsControl_TopGenericGainers, EstimatedValue, LabelStyle.SOLRIROTemplates_MarketsControl_TopGenericValue),
                ProduceConfirmationOrderSummary(FeesValueLabel,
                    LabelStyle.SOLRIROTemplates_MarketsControl_TopGenericGainers, FeesValue, LabelStyle.SOLRIROTemplates_MarketsControl_TopGenericValue),
                ProduceConfirmationOrderSummary(TotalValueLabel,
                    LabelStyle.SOLRIROTemplates_UserList_InstrumentSubTitle, TotalValue, LabelStyle.SOLRIROTemplates_UserList_CashBalance)
            };

            return summaryItems;
        }

        private static OrderConfirmationOrderSummaryItemPO ProduceConfirmationOrderSummary(
            string placeholderString, LabelStyle placeholderLabelStyle, string valueString,
            LabelStyle valueLabelStyle) =>
            new OrderConfirmationOrderSummaryItemPO(placeholderString, placeholderLabelStyle, valueString,
                valueLabelStyle);
    }
}
