using System;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;

namespace FenvaRex.Mobile.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class CFOOptionTypeAttribute : Attribute
    {
        private bool _isDefault;
        private bool _isCashEquityOption;
        private bool _isCryptoOption;

        public bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        public bool IsCashEquityOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        
        public bool IsCryptoOption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
