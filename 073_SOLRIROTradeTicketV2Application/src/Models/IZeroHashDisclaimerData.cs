namespace SOLRIRO.TradeTicketV2.Application.Models;

/// <summary>
/// Disclaimer data for Zero Hash
/// </summary>
public interface IZeroHashDisclaimerData
{
    /// <summary>
    /// Gets the text displayed between the order type texts
    /// </summary>
    string OrderFillMidSection { get; }

    /// <summary>
    /// Gets the Company name.
    /// </summary>
    string Company { get; }

    /// <summary>
    /// Gets the Company address.
    /// </summary>
    string Address { get; }

    /// <summary>
    /// Gets the Company address city.
    /// </summary>
    string City { get; }

    /// <summary>
    /// Gets the Company email address.
    /// </summary>
    string Email { get; }

    /// <summary>
    /// Gets the Company phone number.
    /// </summary>
    string Phone { get; }

    /// <summary>
    /// Gets the Company website address.
    /// </summary>
    string Site { get; }

    /// <summary>
    /// Gets the text displayed at the bottom.
    /// </summary>
    string BottomDisclaimer { get; }
}
