/*
 * Header presentation object holding the three option types shown in the overview header, with the
 * margin they are read from, a preview flag and an expand command. It also subscribes as an
 * ISubscriber.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.ClientFinancialOverview.Interfaces
{
    public interface IClientFinancialOverviewHeaderPO : IPOBase, ISubscriber
    {
        /// <summary>
        /// FirstOption, SecondOption and ThirdOption match the three visible slots in
        /// ClientFinancialOverviewConstants.
        /// </summary>
        ClientFinancialOverviewOptionType FirstOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ClientFinancialOverviewOptionType SecondOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        ClientFinancialOverviewOptionType ThirdOption { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Margin can be set, so the header can be given a new margin value after it is built.
        /// </summary>
        IMargin Margin { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        bool IsPreview { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        IMvxCommand ExpandCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The three option properties are get-only in this interface, so this is the only member
        /// here that changes them. Because it uses params, callers can pass any number of option
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateHeaderOptions(params ClientFinancialOverviewOptionType[] optionTypes);
    }
}
