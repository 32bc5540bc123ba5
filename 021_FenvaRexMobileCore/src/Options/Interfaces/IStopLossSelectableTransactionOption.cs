/*
 * Describes a selectable stop-loss option that can switch between stop-loss types. StopLossType
 * and IsTypeSelectionActive are settable. SwitchStopLossTypeCommand is an MvvmCross command that
 * receives the target StopLossType as its parameter. Read-only flags report whether the guaranteed
 * type is visible and available and whether trailing stops are allowed.
 */
using System.Runtime.CompilerServices;

using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Enums;

using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Options.Interfaces {
    public interface IStopLossSelectableTransactionOption : ISelectableTransactionLimitOption, IStopLossProperties {
        StopLossType StopLossType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        IMvxCommand<StopLossType> SwitchStopLossTypeCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsGuaranteedTypeVisible { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsGuaranteedStopAvailable { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool AllowTrailingStop { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// This is an int precision, separate from the decimal TrailingStopPrice below.
        /// </summary>
        int DefaultPrecisionForTrailingStop { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsTypeSelectionActive { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        decimal TrailingStopPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// pointsForTrailingValue is nullable and passed apart from price, so the trailing distance
        /// and the stop price are seeded independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetInitialValues(Direction direction, int? orderId, decimal? price, decimal? quantity, bool isSelected, StopLossType stopLossType, decimal? pointsForTrailingValue, bool isTypeSelectionActive);
    }
}
