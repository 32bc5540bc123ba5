/*
 * Extends the selectable limit option with stop-loss details: a stop-loss type switched through an
 * MvvmCross command, trailing-stop settings, and guaranteed-type visibility.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Enums;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Options.Interfaces
{
    public interface IStopLossSelectableTransactionOption : ISelectableTransactionLimitOption, IStopLossProperties
    {
        StopLossType StopLossType { get; set; }

        IMvxCommand<StopLossType> SwitchStopLossTypeCommand { get; }

        bool IsGuaranteedTypeVisible { get; }

        bool AllowTrailingStop { get; }

        int DefaultPrecisionForTrailingStop { get; }

        bool IsTypeSelectionActive { get; set; }

        decimal TrailingStopPrice { get; }

        void ClearPriceValues();

        /// <summary>
        /// Unlike the take-profit version, this call also seeds the stop-loss type, the trailing
        /// points value and whether type selection is active.
        /// </summary>
        void SetInitialValues(Direction direction, int? orderId, decimal? price, decimal? quantity, bool isSelected,
            StopLossType stopLossType, decimal? pointsForTrailingValue, bool isTypeSelectionActive);
    }
}
