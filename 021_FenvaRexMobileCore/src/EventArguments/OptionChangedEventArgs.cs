/*
 * Event data naming which option changed. The constructor stores the name as given, including null
 * or empty, and it cannot be changed afterwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace FenvaRex.Mobile.Core.EventArguments
{
    public class OptionChangedEventArgs : EventArgs
    {
        private readonly string _optionName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OptionChangedEventArgs(string optionName)
        {
            OptionName = optionName;
        }

        public string OptionName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
