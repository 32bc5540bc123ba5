/*
 * Summarises the positions associated with a market: net quantity, weighted opening price,
 * DirectionForNfaUser, two flags and an IPosition kept as AssociatedStopLimitHolder. The quantity
 * and price setters both notify AssociatedQuantityFormatted, which is rebuilt on each read. A zero
 * net quantity shows only the label and the quantity. Any other quantity also appends the
 * localized "At" label and the price with its superscript segments.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using MvvmCross.ViewModels.Attributes;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions
{
    [MvxViewModelGeneration]
    public class AssociatedPositionsPO : POBase, IAssociatedPositionsPO
    {
        /// <summary>
        /// Both fields start as non-null empty decimals, so GetAssociatedQuantityFormatted can read
        /// them before any assignment.
        /// </summary>
        private IFormattedDecimal _associatedQuantity = FormattedDecimalFactory.EmptyDecimal;
        private IFormattedDecimal _associatedWeightedOpeningPrice = FormattedDecimalFactory.EmptyPriceDecimal;
        private Direction _directionForNfaUser;
        private bool _hasOpenedPositionsForMarket;
        private bool _hasMoreThanOnePosition;
        private IPosition _associatedStopLimitHolder;

        public IFormattedDecimal AssociatedQuantity
        {
            get => _associatedQuantity;
            set
            {
                if (Equals(_associatedQuantity, value))
                    return;

                _associatedQuantity = value;
                // The formatted summary depends on the quantity, so it is notified along with the
                // quantity itself.
                RaisePropertyChanged(nameof(AssociatedQuantityFormatted));
                RaisePropertyChanged(nameof(AssociatedQuantity));
            }
        }

        public IFormattedDecimal AssociatedWeightedOpeningPrice
        {
            get => _associatedWeightedOpeningPrice;
            set
            {
                if (Equals(_associatedWeightedOpeningPrice, value))
                    return;

                _associatedWeightedOpeningPrice = value;
                // The price only appears in the non-zero branch of the summary, but it is notified
                // on every price change.
                RaisePropertyChanged(nameof(AssociatedQuantityFormatted));
                RaisePropertyChanged(nameof(AssociatedWeightedOpeningPrice));
            }
        }

        public FormattedText AssociatedQuantityFormatted => GetAssociatedQuantityFormatted();

        public Direction DirectionForNfaUser
        {
            get => _directionForNfaUser;
            set
            {
                if (_directionForNfaUser == value)
                    return;

                _directionForNfaUser = value;
                RaisePropertyChanged(nameof(DirectionForNfaUser));
            }
        }

        public bool HasOpenedPositionsForMarket
        {
            get => _hasOpenedPositionsForMarket;
            set
            {
                if (_hasOpenedPositionsForMarket == value)
                    return;

                _hasOpenedPositionsForMarket = value;
                RaisePropertyChanged(nameof(HasOpenedPositionsForMarket));
            }
        }

        public bool HasMoreThanOnePosition
        {
            get => _hasMoreThanOnePosition;
            set
            {
                if (_hasMoreThanOnePosition == value)
                    return;

                _hasMoreThanOnePosition = value;
                RaisePropertyChanged(nameof(HasMoreThanOnePosition));
            }
        }

        public IPosition AssociatedStopLimitHolder
        {
            get => _associatedStopLimitHolder;
            set
            {
                if (Equals(_associatedStopLimitHolder, value))
                    return;

                _associatedStopLimitHolder = value;
                RaisePropertyChanged(nameof(AssociatedStopLimitHolder));
            }
        }

        /// <summary>
        /// Builds the segment list that the header shows.
        /// </summary>
        private FormattedText GetAssociatedQuantityFormatted()
        {
            // A net quantity of zero gives three segments: the NetPosition label, a space and the
            // quantity. The price is omitted.
            if (AssociatedQuantity.Value == decimal.Zero)
                return new FormattedText(
                    StyledTextFactory.Create(LocalizationProvider["NetPosition"], LabelStyle.ZeroNet),
                    StyledTextFactory.Space,
                    StyledTextFactory.Create(AssociatedQuantity.FormattedValue, LabelStyle.OpenPositionsHeaderValue));

            // A non-zero quantity, for example 5, starts with six fixed segments: label, space,
            // quantity, space, the "At" label, space. The price segments follow.
            var texts = new List<IStyledTextBase>
            {
                StyledTextFactory.Create(LocalizationProvider["NetPosition"], LabelStyle.ZeroNet),
                StyledTextFactory.Space,
                StyledTextFactory.Create(AssociatedQuantity.FormattedValue, LabelStyle.OpenPositionsHeaderValue),
                StyledTextFactory.Space,
                StyledTextFactory.Create(LocalizationProvider["At"], LabelStyle.ZeroNet),
                StyledTextFactory.Space
            };

            // The price contributes however many segments the superscript formatting returns, so
            // the total length varies.
            texts.AddRange(AssociatedWeightedOpeningPrice.GetStyledTextsWithSuperscript(LabelStyle.OpenPositionsHeaderValue));

            // The list is turned into an array for the FormattedText constructor.
            return new FormattedText(texts.ToArray());
        }
    }
}
