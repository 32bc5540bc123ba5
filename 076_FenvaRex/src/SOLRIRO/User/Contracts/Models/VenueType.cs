/*
 * Venue choice; Default is zero, so an unset VenueType reads as Default.
 */
namespace SOLRIRO.User.Contracts.Models;

public enum VenueType
{
    Default = 0,
    MT5 = 1
}
