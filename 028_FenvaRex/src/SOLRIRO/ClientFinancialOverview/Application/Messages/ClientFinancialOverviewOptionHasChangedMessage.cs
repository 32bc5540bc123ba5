/*
 * Tells Messenger subscribers which overview options changed.
 */
using MvvmCross.Plugin.Messenger;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;

namespace SOLRIRO.ClientFinancialOverview.Application.Messages
{
    public class ClientFinancialOverviewOptionHasChangedMessage : MvxMessage
    {
        /// <summary>
        /// Because of params, a call with no option types stores an empty array, and a passed array
        /// is kept as is, not copied.
        /// </summary>
        public ClientFinancialOverviewOptionHasChangedMessage(object sender, params ClientFinancialOverviewOptionType[] optionTypes) : base(sender)
        {
            OptionTypes = optionTypes;
        }

        public ClientFinancialOverviewOptionType[] OptionTypes { get; }
    }
}
