/*
 * Attribute for fields that flags which option category the field belongs to: default, cash-equity
 * or crypto. Each flag is a plain settable property backed by a field, and a field marked without
 * arguments still counts as default.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;

namespace FenvaRex.Mobile.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class CFOOptionTypeAttribute : Attribute
    {
        /// <summary>
        /// Starts true, so IsDefault must be set to false explicitly to take a field out of the
        /// default set.
        /// </summary>
        private bool _isDefault = true;
        private bool _isCashEquityOption;
        private bool _isCryptoOption;

        public bool IsDefault
        {
            get => _isDefault;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isDefault = value;
        }

        public bool IsCashEquityOption
        {
            get => _isCashEquityOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isCashEquityOption = value;
        }
        
        public bool IsCryptoOption
        {
            get => _isCryptoOption;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isCryptoOption = value;
        }
    }
}
