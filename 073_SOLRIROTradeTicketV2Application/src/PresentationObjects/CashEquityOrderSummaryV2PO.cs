/*
 * Builds the cost breakdown that is shown for a cash equity order. It holds formatted strings for
 * FX conversion, value of shares, commission, taxes and total, plus a list of label/value rows for
 * the view. UpdateCosts copies the formatted amounts from an order summary into change-notifying
 * properties and decides which optional rows appear. It then rebuilds SummaryItems from those
 * properties, so the properties must be set before the rows are built. Reset either replays the
 * default summary through UpdateCosts or blanks every value and empties the rows. Taxes visibility
 * is fixed at construction, while commission and FX visibility are recomputed on each update.
 */
using System;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using MvvmCross.Base;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects
{
    public class CashEquityOrderSummaryV2PO : POBase, ICashEquityOrderSummaryV2PO
    {
        /// <summary>
        /// Summary replayed by Reset. When it is null, Reset clears the values instead of filling
        /// them.
        /// </summary>
        private readonly ICashEquityOrderSummaryV2 _defaultOrderSummary;
        private string _fxConversion;
        private string _valueOfShares;
        private string _commission;
        private string _taxes;
        private string _total;
        private bool _isCommissionAvailable;
        private bool _isFxConversionAvailable;
        private string _totalTitleText;

        public CashEquityOrderSummaryV2PO(ICashEquityOrderSummaryV2 defaultOrderSummary, bool showTaxes)
        {
            _defaultOrderSummary = defaultOrderSummary;
            IsTaxesAvailable = showTaxes;
            // SummaryItems must exist before Reset runs, because both branches of Reset call
            // ReplaceWith on it.
            SummaryItems = new CiObservableCollection<IOrderSummaryItemPO>();
            Reset();
        }

        public string FxConversion
        {
            get => _fxConversion;
            private set
            {
                // Each string setter here compares ordinally and returns early on an equal value,
                // so writing the same text again raises no PropertyChanged.
                if (string.Equals(_fxConversion, value, StringComparison.Ordinal))
                {
                    return;
                }

                _fxConversion = value;
                RaisePropertyChanged(() => FxConversion);
            }
        }

        public string ValueOfShares
        {
            get => _valueOfShares;
            private set
            {
                if (string.Equals(_valueOfShares, value, StringComparison.Ordinal))
                {
                    return;
                }

                _valueOfShares = value;
                RaisePropertyChanged(() => ValueOfShares);
            }
        }

        public string Commission
        {
            get => _commission;
            private set
            {
                if (string.Equals(_commission, value, StringComparison.Ordinal))
                {
                    return;
                }

                _commission = value;
                RaisePropertyChanged(() => Commission);
            }
        }

        public string Taxes
        {
            get => _taxes;
            private set
            {
                if (string.Equals(_taxes, value, StringComparison.Ordinal))
                {
                    return;
                }

                _taxes = value;
                RaisePropertyChanged(() => Taxes);
            }
        }

        public string Total
        {
            get => _total;
            private set
            {
                if (string.Equals(_total, value, StringComparison.Ordinal))
                {
                    return;
                }

                _total = value;
                RaisePropertyChanged(() => Total);
            }
        }

        public bool IsCommissionAvailable
        {
            get => _isCommissionAvailable;
            private set
            {
                if (_isCommissionAvailable == value)
                {
                    return;
                }

                _isCommissionAvailable = value;
                RaisePropertyChanged(() => IsCommissionAvailable);
            }
        }

        /// <summary>
        /// Has no setter, so whether the taxes row is shown is decided once by the constructor's
        /// showTaxes argument.
        /// </summary>
        public bool IsTaxesAvailable { get; }

        public bool IsFxConversionAvailable
        {
            get => _isFxConversionAvailable;
            private set
            {
                if (_isFxConversionAvailable == value)
                {
                    return;
                }

                _isFxConversionAvailable = value;
                RaisePropertyChanged(() => IsFxConversionAvailable);
            }
        }

        /// <summary>
        /// Read only when GetSummaryItems builds the total row, so a change takes effect at the
        /// next UpdateCosts. The constructor's Reset runs before any caller can set it, so the
        /// first total row carries a null title.
        /// </summary>
        public string TotalTitleText
        {
            get => _totalTitleText;
            set
            {
                if (string.Equals(_totalTitleText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _totalTitleText = value;
                RaisePropertyChanged(() => TotalTitleText);
            }
        }

        public ICiObservableCollection<IOrderSummaryItemPO> SummaryItems { get; }

        /// <summary>
        /// Computed from the rows. After UpdateCosts there are at least two rows (value of shares
        /// and total), so it is true. After Reset with no default summary it is false.
        /// </summary>
        public bool IsEstimatedValueTitleVisible => SummaryItems.Any();

        public OrderSummaryType OrderSummaryType => OrderSummaryType.CashEquity;

        /// <summary>
        /// Both flags default to true, which is how Reset's call shows the FX and commission rows.
        /// </summary>
        public void UpdateCosts(ICashEquityOrderSummaryV2 orderSummary, bool forcedToShowFxConversion = true, bool forcedToShowCommission = true)
        {
            if (orderSummary == null)
            {
                // A null summary leaves every property and row unchanged.
                return;
            }

            // Commission is hidden only when it is not forced and its value is exactly zero. For
            // example, forced=false with 0 hides the row, and forced=false with 2.50 shows it.
            IsCommissionAvailable = forcedToShowCommission || orderSummary.Commission.Value != decimal.Zero;

            // FX visibility follows the flag alone; the FX amount itself is not inspected.
            IsFxConversionAvailable = forcedToShowFxConversion;

            SetCostsValues(
                orderSummary.FxConversion.FormattedWithCurrencySymbol,
                orderSummary.ValueOfShares.FormattedWithCurrencySymbol,
                orderSummary.Commission.FormattedWithCurrencySymbol,
                orderSummary.Tax.FormattedWithCurrencySymbol,
                orderSummary.TotalValue.FormattedWithCurrencySymbol);

            // The collection instance stays the same and IsEstimatedValueTitleVisible is computed,
            // so both notifications are raised explicitly after the contents change.
            SummaryItems.ReplaceWith(GetSummaryItems());
            RaisePropertyChanged("SummaryItems");
            RaisePropertyChanged("IsEstimatedValueTitleVisible");
        }

        public void Reset()
        {
            if (_defaultOrderSummary != null)
            {
                UpdateCosts(_defaultOrderSummary);
                return;
            }

            // Only the amounts are blanked. IsCommissionAvailable and IsFxConversionAvailable keep
            // whatever values they last had.
            SetCostsValues(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            SummaryItems.ReplaceWith(new CiObservableCollection<IOrderSummaryItemPO>());
            RaisePropertyChanged("SummaryItems");
            RaisePropertyChanged("IsEstimatedValueTitleVisible");
        }

        private void SetCostsValues(
            string fxConversion,
            string valueOfShares,
            string commissionsValue,
            string taxesValue,
            string totalValue)
        {
            FxConversion = fxConversion;
            ValueOfShares = valueOfShares;
            Commission = commissionsValue;
            Taxes = taxesValue;
            Total = totalValue;
        }

        /// <summary>
        /// Rows come out in a fixed order: value of shares, FX, commission, taxes, total. The
        /// middle three depend on their availability flags. The total row uses its own styles and
        /// TotalTitleText in place of a localized key.
        /// </summary>
        private ICiObservableCollection<IOrderSummaryItemPO> GetSummaryItems()
        {
            var summaryItems = new CiObservableCollection<IOrderSummaryItemPO>();
            var valueOfSharesItemPo = GetDefaultCashEquityItemPO("TradeConfirmationValueOfShares", ValueOfShares);
            var totalItemPo = new OrderConfirmationOrderSummaryItemPO(TotalTitleText, LabelStyle.SOLRIROTemplates_UserList_InstrumentSubTitle, Total, LabelStyle.SOLRIROTemplates_UserList_CashBalance);
            summaryItems.Add(valueOfSharesItemPo);

            if (IsFxConversionAvailable)
            {
                var fxConversionItemPo = GetDefaultCashEquityItemPO("TradeConfirmationFxConversion", FxConversion);
                summaryItems.Add(fxConversionItemPo);
            }

            if (IsCommissionAvailable)
            {
                var commissionItemPo = GetDefaultCashEquityItemPO("TradeConfirmationCommission", Commission);
                summaryItems.Add(commissionItemPo);
            }

            if (IsTaxesAvailable)
            {
                var taxesItemPo = GetDefaultCashEquityItemPO("TradeConfirmationTaxes", Taxes);
                summaryItems.Add(taxesItemPo);
            }

            summaryItems.Add(totalItemPo);

            return summaryItems;
        }

        /// <summary>
        /// The label text is the LocalizationProvider entry for the given key. Every non-total row
        /// shares the same pair of label styles.
        /// </summary>
        private OrderConfirmationOrderSummaryItemPO GetDefaultCashEquityItemPO(string textTranslationKey, string value)
        {           
            return new OrderConfirmationOrderSummaryItemPO(
                LocalizationProvider[textTranslationKey], 
                LabelStyle.SOLRIROTemplates_UserList_InstrumentStatus, 
                value, LabelStyle.SOLRIROTemplates_UserList_InstrumentDayChange);
        }        
    }
}
