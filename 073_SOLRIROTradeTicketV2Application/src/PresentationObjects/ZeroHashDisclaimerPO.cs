/*
 * Turns disclaimer data into display strings: the top and bottom texts are copied, and address and
 * contact parts are joined with platform newlines.
 */
using System;
using SOLRIRO.Shared.Abstractions.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects;

public class ZeroHashDisclaimerPO : IZeroHashDisclaimerPO
{
    public ZeroHashDisclaimerPO(IZeroHashDisclaimerData data)
    {
        TopDisclaimer = data.OrderFillMidSection;
        Address = AppendNewLineIfNonNull(data.Company) + AppendNewLineIfNonNull(data.Address) + data.City;
        ContactInfo = AppendNewLineIfNonNull(data.Email) + AppendNewLineIfNonNull(data.Phone) + data.Site;
        BottomDisclaimer = data.BottomDisclaimer;
    }
    
    public string TopDisclaimer { get; }
    public string Address { get; }
    public string ContactInfo { get; }
    public string BottomDisclaimer { get; }

    /// <summary>
    /// A null part is dropped together with its newline, so company null, address "A" and city "B"
    /// give "A", a newline, then "B". The last part (City or Site) gets no newline, and a null
    /// there adds nothing to the concatenation.
    /// </summary>
    private string AppendNewLineIfNonNull(string str) => str is null ? "" : str + Environment.NewLine;
}
