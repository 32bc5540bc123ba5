/*
 * One label/value row of an order summary, built by both the cash equity and the crypto summary
 * objects. Text and Value are change-notifying strings, while their label styles are fixed at
 * construction. Each setter compares ordinally and returns early on an equal value, so assigning
 * the same string raises no PropertyChanged.
 */
using System;
using FenvaRex.Mobile.Core.Commands;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects
{
    public class OrderConfirmationOrderSummaryItemPO : POBase, IOrderSummaryItemPO
    {
        private string _text;
        private string _value;
        
        public OrderConfirmationOrderSummaryItemPO(string text, LabelStyle textLabelStyle, string value, LabelStyle valueLabelStyle)
        {
            // Goes through the setters, so construction raises PropertyChanged for Text and Value
            // unless a value is null.
            Text = text;
            TextLabelStyle = textLabelStyle;
            Value = value;
            ValueLabelStyle = valueLabelStyle;
        }

        public string Text
        {
            get => _text;
            set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal))
                {
                    return;
                }

                _text = value;
                RaisePropertyChanged(() => Text);
            }
        }
        
        public LabelStyle TextLabelStyle { get; }
        
        public string Value
        {
            get => _value;
            set
            {
                if (string.Equals(_value, value, StringComparison.Ordinal))
                {
                    return;
                }

                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }
        
        public LabelStyle ValueLabelStyle { get; }
    }
}
